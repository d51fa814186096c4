/*
 * Every frame turns this object so its forward axis faces target.
 */
using UnityEngine;

[System.Serializable]
public class lookat : MonoBehaviour
{
	public Transform target;
	
	
	public void  Update (){
		
	transform.LookAt(target);
	}
	public void  Main (){
		
	}
}
