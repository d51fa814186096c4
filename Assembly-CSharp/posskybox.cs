/*
 * At start, moves this object to height 3284, keeping its x and z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class posskybox : MonoBehaviour
{



		public void  Start () {
		Vector3 position = transform.position;

		position.y = 3284;
		transform.position = position;
	
		}
	public void  Update ()
	{
		
	}
	public void  Main (){
		
	}
}
