/*
 * Adds no behaviour, because Start, Update and Main are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class moveup : MonoBehaviour
{
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  Main ()
	{
	}
	
}
