/*
 * When a collider tagged ololo enters, shows tutorial, then after two seconds plays an animation
 * and after two more destroys tutorial or this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tuto2 : MonoBehaviour
{
public GameObject tutorial;
public bool UseOwnAnimation;	
	public IEnumerator OnTriggerEnter (Collider heli){
		// Only colliders tagged ololo start the tutorial, while it has not been destroyed.
		if(heli.tag == "ololo" && tutorial)
		{
			tutorial.active = true;
			if(tutorial.name == "eng5")
			tutorial.animation.Play();
			yield return new WaitForSeconds(2);
			// eng5 destroys both objects, but Destroy waits for frame end, so the lines below
			// still run once.
			if(tutorial.name == "eng5")
			{
			Destroy(tutorial,0);
			Destroy(gameObject,0);			
		}
					if(UseOwnAnimation == false)
			tutorial.animation.Play();
			
			else
			animation.Play();
			
			yield return new WaitForSeconds(2);
		if(UseOwnAnimation == false)
			Destroy(tutorial,0);
		else 			Destroy(gameObject,0);
			
}

		
		}
	public void  Main (){
		
	}
}
