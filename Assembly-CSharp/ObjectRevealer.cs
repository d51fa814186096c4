/*
 * Activates the GameObject assigned to iaso whenever ShowObject is called.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectRevealer : MonoBehaviour
{
	public GameObject iaso;
	
	public virtual void  ShowObject ()
	{
		iaso.active = true;
	}
	
	public virtual void  Main ()
	{
	}
	
}
