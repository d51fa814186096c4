/*
 * At start, places this object on the object named carprs, matching its rotation, then raises it
 * 0.8 units.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour
{
public GameObject carprs;

	public void  Start (){
	carprs = GameObject.Find ("carprs");
	
	transform.position = carprs.transform.position;
	transform.rotation = carprs.transform.rotation;
		Vector3 position = transform.position;
		position.y = transform.position.y +0.8f;
		
		transform.position = position;
	}
	public void  Main (){
		
	}
}
