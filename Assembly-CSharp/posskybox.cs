using UnityEngine;

[System.Serializable]
public class posskybox : MonoBehaviour
{



		public new void  Start () {
	int h;
		Vector3 l = transform.position;

		// Sets a fixed height of 3284 once. x and z keep their values.
		l.y = h =  3284;
		transform.position = l;
	
		}
	public new void  Update ()
	{
		
	}
	public new void  Main (){
		
	}
}
