/*
 * Activates one of five car objects according to the level number, which it reads from the y
 * position of the object named nowlevel. It also enables AnimaCamera unless this object is named
 * cars.
 */
using System;
using UnityEngine;

[Serializable]
public class whichlevel : MonoBehaviour
{
	public GameObject[] CarObjects;
	public int nowlevel;
	
	public virtual void  Awake ()
	{
		nowlevel = (int)GameObject.Find("nowlevel").transform.position.y;
		if (gameObject.name != "cars")
		{
			((Camera)GameObject.Find("AnimaCamera").GetComponent(typeof(Camera))).enabled = true;
		}
		
		// Levels cycle in fives, so the index is (nowlevel - 1) mod 5. For example, level 12
		// activates CarObjects[1], and levels outside 1 to 20 activate none.
		if (nowlevel == 1 || nowlevel == 6 || nowlevel == 11 || nowlevel == 16)
		{
			CarObjects[0].active = true;
		}
		
		if (nowlevel == 2 || nowlevel == 7 || nowlevel == 12 || nowlevel == 17)
		{
			CarObjects[1].active = true;
		}
		
		if (nowlevel == 3 || nowlevel == 8 || nowlevel == 13 || nowlevel == 18)
		{
			CarObjects[2].active = true;
		}
		
		if (nowlevel == 4 || nowlevel == 9 || nowlevel == 14 || nowlevel == 19)
		{
			CarObjects[3].active = true;
		}
		
		if (nowlevel == 5 || nowlevel == 10 || nowlevel == 15 || nowlevel == 20)
		{
			CarObjects[4].active = true;
		}
	}
	
	public virtual void  Main ()
	{
	}
	
}
