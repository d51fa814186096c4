/*
 * Holds clips, volume and flags; starts sets play true and stops sets it false.
 */
using UnityEngine;

[System.Serializable]
public class sounda : MonoBehaviour
{
	public AudioClip[] sound;
	public float Volume;
	public bool play;
	public bool changed;
	public bool stoped;
	public void  starts (){
		play = true;
   } 
	public void  stops (){
		play = false;
	}
	public void  Main (){
		
	}
}
