using UnityEngine;

[System.Serializable]
public class rotatioz : MonoBehaviour
{



	
	// Update is called once per frame
	public new void  Update (){
		Quaternion l = transform.rotation;
		// Raw quaternion z follows negated sideways device tilt each frame.
		l.z = -Input.acceleration.x;
		transform.rotation = l;
	}
	public new void  Main (){
		
	}
}
