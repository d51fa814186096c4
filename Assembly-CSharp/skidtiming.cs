/*
 * On wake, moves the grandparent to one of the posito entries; after times seconds it plays sound
 * once, then lowers the AudioSource volume by speed per second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class skidtiming : MonoBehaviour
{

	public float times;

	public AudioClip sound;
	public float speed;
	public bool already = false;


		public Vector3[] posito = new Vector3[4];
	public void  Awake (){
	posito[1] =  new Vector3(-102,0,00);
	posito[2] =  new Vector3(-77.3f,0,-187.7f);
	posito[3] =  new Vector3(-4.42f,0,283.1f);
	
	// Range(0,4) returns 0 to 3, so index 0 picks the unset zero vector.
	transform.parent.transform.parent.transform.position = posito[Random.Range(0,4)];
	
	}
	
	// Use this for initialization
	public IEnumerator Start (){
		yield return new WaitForSeconds (times);
		audio.PlayOneShot(sound);
		already = true;
	}
	
	// Update is called once per frame
	public void  Update (){
		
		if(already == true)
		if(audio.volume > 0)
		{
			audio.volume -= Time.deltaTime * speed;
		}
	}
	public void  Main (){
		
	}
}
