/*
 * At start, calls starts or stops on the sounda component of the object named Sound, depending on
 * play.
 */
using UnityEngine;

[System.Serializable]
public class playornot : MonoBehaviour
{
	public bool play;
	public void  Start (){
	if (play == true) {
	((sounda) GameObject.Find("Sound").GetComponent(typeof(sounda))).starts(); 
}
	else 
	{
	((sounda) GameObject.Find("Sound").GetComponent(typeof(sounda))).stops();
	}
	}
	
	public void  Main (){
		
	}
}
