/*
 * At start, picks one of six scene objects named SPAWN1 to SPAWN6 at random and copies that
 * object's position and rotation onto this object.
 */
using UnityEngine;

[System.Serializable]
public class randomspawn : MonoBehaviour
{
/// <summary>
/// Holds the index chosen in Start, kept public so it shows in the inspector.
/// </summary>
public int SpawnIndex;

	public void  Start (){
		 // Integer Random.Range excludes the upper bound, so this yields 1 to 6; for example, 4
		 // selects SPAWN4.
		 SpawnIndex = Random.Range(1,7);
		if (SpawnIndex == 1) {
			transform.position = 	GameObject.Find("SPAWN1").transform.position;
			transform.rotation = 	GameObject.Find("SPAWN1").transform.rotation;			
		}
		if (SpawnIndex == 2) {
			transform.position = 	GameObject.Find("SPAWN2").transform.position;
			transform.rotation = 	GameObject.Find("SPAWN2").transform.rotation;						
		} if (SpawnIndex == 3) {
			transform.position = 	GameObject.Find("SPAWN3").transform.position;
			transform.rotation = 	GameObject.Find("SPAWN3").transform.rotation;						
		} if (SpawnIndex == 4) {
			transform.position = 	GameObject.Find("SPAWN4").transform.position;
			transform.rotation = 	GameObject.Find("SPAWN4").transform.rotation;						
		} if (SpawnIndex == 5) {
			transform.position = 	GameObject.Find("SPAWN5").transform.position;
			transform.rotation = 	GameObject.Find("SPAWN5").transform.rotation;						
		} if (SpawnIndex == 6) {
			transform.position = 	GameObject.Find("SPAWN6").transform.position;
			transform.rotation = 	GameObject.Find("SPAWN6").transform.rotation;						
		}
	
	}
	
	public void  Main (){
		
	}
}
