/*
 * Finds the Helicopter and globalcenter objects on wake. Each frame it shows warntext and warntime
 * only while the helicopter is more than mindist units from that center.
 */
using UnityEngine;

[System.Serializable]
public class store : MonoBehaviour
{

	public GameObject UiRoot;
	public GameObject ingame;
	public GameObject timed;
	public GameObject fail;
	public GameObject complete;
	public GameObject iaso;
	public GameObject all;
	public GameObject target;
	public GameObject warntext;
	public GameObject warntime;
	public Transform Helicopter;
	public Transform GlobalCenter;
	public float dist;
	public float mindist;
	
		public void  Awake (){
		// Set here in Awake, this overrides any inspector value for mindist.
		mindist = 700;
		Helicopter = GameObject.Find("Helicopter").transform;
		GlobalCenter = GameObject.Find("globalcenter").transform;
		}
		
	public void  Update (){
		 dist = Vector3.Distance(Helicopter.transform.position, GlobalCenter.transform.position);
		if(dist<=mindist)
		{
			warntext.active = false;
			warntime.active = false;		
		}
		else
		{
			warntext.active = true;
			warntime.active = true;
			}
		}
	public void  Main (){
		
	}
}
