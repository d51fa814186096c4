/*
 * Guides the car through up to ten waypoints, with prval setting how many are used before the end
 * goal. Entering a trigger tagged way raises progress. Update turns each progress value into
 * state: the current waypoint is coloured coloro.bh, the one just passed turns white with its
 * collider off, and the arrow points at the next waypoint or, past prval, at end.
 */
using UnityEngine;
using System.Collections;

public class points : MonoBehaviour {

/// <summary>
/// Starts at 1 and names the current waypoint; values above 11 match no branch in Update.
/// </summary>
public int progress;
public int prval;
public GameObject way1;
public GameObject way2;
public GameObject way3;
public GameObject way4;
public GameObject way5;
public GameObject way6;
public GameObject way7;
public GameObject way8;
public GameObject way9;
public GameObject way10;
public GameObject end;
public AudioClip pickupSound;
public GameObject arrow;
 
public void OnTriggerEnter (Collider other) {
	// Every entry counts, so entering one waypoint twice before its collider is disabled advances
	// progress twice.
	if (other.tag == "way")
	{
		progress=progress+1;
		audio.PlayOneShot(pickupSound);
	}
 
}
 
public IEnumerator Start () {
arrow.GetComponent<arrow>().target=way1.transform;
progress=1;
way1.renderer.material.color = coloro.bh;
// Hides every waypoint numbered above prval; for example, prval 5 turns off way6 to way10. Values
// below 3 or from 10 up hide none.
if (prval == 3)
{
	way4.active=false;
	way5.active=false;
	way6.active=false;
	way7.active=false;
	way8.active=false;
	way9.active=false;
	way10.active=false;
}
 
if (prval == 4)
{
	way5.active=false;
	way6.active=false;
	way7.active=false;
	way8.active=false;
	way9.active=false;
	way10.active=false;
}
 
if (prval == 5)
{
	way6.active=false;
	way7.active=false;
	way8.active=false;
	way9.active=false;
	way10.active=false;
}
 
if (prval == 6)
{
	way7.active=false;
	way8.active=false;
	way9.active=false;
	way10.active=false;
}
 
if (prval == 7)
{
	way8.active=false;
	way9.active=false;
	way10.active=false;
}
 
if (prval == 8)
{
	way9.active=false;
	way10.active=false;
}
 
if (prval == 9)
{
	way10.active=false;
}
 
// end is hidden after the wait and shown again by Update when it sends the arrow to end.
yield return new WaitForSeconds (0.1f);
end.active=false;

}

 
public void Update () {
 
// Runs every frame while progress keeps its value, applying the same state again each time.
if (progress == 2)
{
		// Progress 2 activates way2 and targets it without checking prval, and leaves way2's
		// collider as it was.
		way1.collider.enabled=false;
		way2.active=true;
		way2.renderer.material.color = coloro.bh;
		way1.renderer.material.color = Color.white;
		arrow.GetComponent<arrow>().target=way2.transform;
}
 
 
if (progress == 3)
{
	// Targets way3 first; the prval check below switches the target to end when prval is under 3.
	arrow.GetComponent<arrow>().target=way3.transform;
	way3.renderer.material.color = coloro.bh;
	way2.renderer.material.color = Color.white;
	way2.collider.enabled=false;
if (prval >= 3)
{
way3.collider.enabled=true;
}
 
	if (prval < 3)
	{
		end.active=true;
		arrow.GetComponent<arrow>().target=end.transform;
	}
}
 
if (progress == 4)
{
	way4.renderer.material.color = coloro.bh;
	way3.renderer.material.color = Color.white;
	way3.collider.enabled=false;
if (prval >= 4)
{
	way4.collider.enabled=true;
	arrow.GetComponent<arrow>().target=way4.transform;
}
 
	if (prval < 4)
	{
		end.active=true;
		arrow.GetComponent<arrow>().target=end.transform;
	}
}
 
if (progress == 5)
{
	way5.renderer.material.color = coloro.bh;
	way4.renderer.material.color = Color.white;
	way4.collider.enabled=false;
if (prval >= 5)
{
	way5.collider.enabled=true;
	arrow.GetComponent<arrow>().target=way5.transform;
}
 
	// With prval 4, progress 4 enabled way4; entering it gives progress 5, and since 4 is below 5,
	// end is shown and targeted.
	if (prval < 5)
	{
		arrow.GetComponent<arrow>().target=end.transform;
		end.active=true;
	}
}
 
if (progress == 6)
{
	way6.renderer.material.color = coloro.bh;
	way5.renderer.material.color = Color.white;
	way5.collider.enabled=false;
if (prval >= 6)
{
	arrow.GetComponent<arrow>().target=way6.transform;
	way6.collider.enabled=true;
}
 
	if (prval < 6)
	{
		end.active=true;
		arrow.GetComponent<arrow>().target=end.transform;
	}
}
 
if (progress == 7)
{
	way7.renderer.material.color = coloro.bh;
	way6.renderer.material.color = Color.white;
	way6.collider.enabled=false;
if (prval >= 7)
{
	way7.collider.enabled=true;
	arrow.GetComponent<arrow>().target=way7.transform;
}
 
	if (prval < 7)
	{
		end.active=true;
		arrow.GetComponent<arrow>().target=end.transform;
	}
}
 
if (progress == 8)
{
	way8.renderer.material.color = coloro.bh;
	way7.renderer.material.color = Color.white;
	way7.collider.enabled=false;
if (prval >= 8)
{
	arrow.GetComponent<arrow>().target=way8.transform;
	way8.collider.enabled=true;
}
 
	if (prval < 8)
	{
		arrow.GetComponent<arrow>().target=end.transform;
		end.active=true;
	}
}
 
if (progress == 9)
{		
		way9.renderer.material.color = coloro.bh;
		way8.renderer.material.color = Color.white;
		way8.collider.enabled=false;
	if (prval >= 9)
	{
		arrow.GetComponent<arrow>().target=way9.transform;
		way9.collider.enabled=true;
	}
	
		if (prval < 9)
		{
			end.active=true;
			arrow.GetComponent<arrow>().target=end.transform;
		}
}
 
if (progress == 10)
{
	way10.renderer.material.color = coloro.bh;
	way9.renderer.material.color = Color.white;
	way9.collider.enabled=false;
	if (prval >= 10)
	{
		arrow.GetComponent<arrow>().target=way10.transform;
		way10.collider.enabled=true;
	}
	
	if (prval < 10)
	{
		arrow.GetComponent<arrow>().target=end.transform;
		end.active=true;
	}
}
 
// Progress 11 always leads to end, whatever prval is.
if (progress == 11)
{
	arrow.GetComponent<arrow>().target=end.transform;
	way10.renderer.material.color = Color.white;
	way10.collider.enabled=false;
		end.active=true;
}
 
}
 
}
