/*
 * After a 0.1 second delay, copies the active state of carprs onto obj every frame, and onto arrow
 * as well when arr is set.
 */
using UnityEngine;
using System.Collections;

public class check : MonoBehaviour {

	public bool can;
	public bool arr;
	public GameObject arrow;
	public GameObject obj;
	public GameObject carprs;
	public IEnumerator Start () {
	carprs = GameObject.Find("carprs");
	yield return new WaitForSeconds (.1f);
	can = true;
	}

	// Update is called once per frame
	void Update () {
	
	if(can == true)
	{
	
	if(carprs.active == true)
	{
	obj.active = true;
	}else{
	obj.active = false;
	}
	
	if(arr == true)
	{
	if(carprs.active == true)
	{
	arrow.active = true;
	}else{
	arrow.active = false;
	}
	}
	
	}
	}
}
