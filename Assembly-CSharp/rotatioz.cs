using UnityEngine;

[System.Serializable]
public class rotatioz : MonoBehaviour
{



	
	// Update is called once per frame
	public void  Update (){
		Quaternion rotation = transform.rotation;
		// Raw quaternion z follows negated sideways device tilt each frame.
		rotation.z = -Input.acceleration.x;
		transform.rotation = rotation;
	}
	public void  Main (){
		
	}
}
