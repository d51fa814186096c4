using UnityEngine;

[System.Serializable]
public class rotspeedp : MonoBehaviour
{


	public float speed;

	// Update is called once per frame
	public void  Update () {
		// speed is degrees per second around Y, kept frame-rate independent by deltaTime.
		transform.Rotate(0,Time.deltaTime*speed,0);
	}
	public void  Main (){
		
	}
}
