/*
 * Pulses this object's Light range back and forth between min and max at speed units per second.
 * When iscop is set, it adds a looping sound to the helicopter's spotlight and fades its volume
 * with distance to this object.
 */
using System;
using UnityEngine;

[Serializable]
public class megalka : MonoBehaviour
{
	public float speed;
	public float min;
	public float max;
	public bool forward;
	public float mindist;
	public float dist;
	public Transform target;
	public GameObject target2;
	public AudioClip sound;
	public bool iscop;
	
	public virtual void  Start ()
	{
		if (iscop)
		{
			target = GameObject.Find("Helicopter").transform;
			target2 = target.transform.Find("Body").transform.Find("Spotlight").gameObject;
			target2.AddComponent(typeof(AudioSource));
			target2.audio.clip = sound;
			target2.audio.loop = true;
			target2.audio.Play();
		}
	}
	
	public virtual void  Update ()
	{
		// While timeScale is zero, the volume keeps its last value.
		if (iscop && Time.timeScale != 0)
		{
			dist = Vector3.Distance(target.position, transform.position);
			if (dist < mindist)
			{
				// This equals 1 - dist / mindist, so the volume falls linearly to 0 at mindist.
				// For example, a dist of 25 with a mindist of 100 gives 0.75.
				target2.audio.volume = 1 - dist * 100 / mindist / 100;
			}
			else
			{
				target2.audio.volume = 0;
			}
		}
		
		if (forward)
		{
			((Light)GetComponent(typeof(Light))).range = ((Light)GetComponent(typeof(Light))).range + Time.deltaTime * speed;
		}
		else
		{
			((Light)GetComponent(typeof(Light))).range = ((Light)GetComponent(typeof(Light))).range - Time.deltaTime * speed;
		}
		
		if (((Light)GetComponent(typeof(Light))).range < min)
		{
			forward = true;
		}
		
		if (((Light)GetComponent(typeof(Light))).range > max)
		{
			forward = false;
		}
	}
	
	public virtual void  Main ()
	{
	}
	
}
