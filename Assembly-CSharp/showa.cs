/*
 * shows activates obj; nothing in this class deactivates it.
 */
using UnityEngine;

[System.Serializable]
public class showa : MonoBehaviour
{
	public  GameObject obj;
	public void  shows (){
		
	obj.active = true;
	}
	public void  Main (){
		
	}
}
