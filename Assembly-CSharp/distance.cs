/*
 * Runs a two-step tutorial based on the distance between the helicopter and the spawned car. Start
 * finds both after a one-second wait. Update then measures their distance each frame and swaps the
 * step objects once it drops below mino. It also shows the previous frame's distance minus 75 on
 * this object's Text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class distance : MonoBehaviour
{
	public bool torial1;
	public bool torial2;
	public float mino;
	public GameObject StepOneObject;
	public GameObject StepTwoObject;
	[NonSerialized]
	public static float dist;
	public Transform target;
	public Transform helic;
	public float PreviousDistance;
	public bool already;
	public bool show;
	
	public virtual void  Awake ()
	{
		// While Start is still waiting, 999 keeps dist above any mino below 999, so step one
		// cannot end early.
		dist = 999;
	}
	
	public virtual IEnumerator  Start ()
	{
		helic = GameObject.Find("Helicopter").transform;
		yield return new WaitForSeconds(1);
		target = GameObject.Find("Ferrari 360(Clone)").transform;
		torial1 = true;
		((showa)GameObject.Find("HIDE").GetComponent(typeof(showa))).shows();
		already = true;
	}
	
	public virtual void  Update ()
	{
		if (already)
		{
			dist = Vector3.Distance(target.position, helic.position);
		}
		
		if (torial1 && dist < mino)
		{
			StepOneObject.active = false;
			StepTwoObject.active = true;
			torial2 = true;
			torial1 = false;
		}
		
		// For example, a previous distance of 120 shows "45 M". Once the distance reaches 75 or
		// less, the text clears and step two hides.
		if (show && PreviousDistance > 75)
		{
			((Text)GetComponent(typeof(Text))).text = (PreviousDistance - 75).ToString("f0") + " M";
		}
		else
		{
			((Text)GetComponent(typeof(Text))).text = string.Empty;
			if (torial2)
			{
				StepTwoObject.active = false;
			}
		}
		
		PreviousDistance = dist;
	}
	
	public virtual void  Main ()
	{
	}
	
}
