using UnityEngine;
using System.Collections;

[System.Serializable]
public class skidtiming1 : MonoBehaviour
{
	public float times;

	public float speed;
	public bool already = false;

	// Use this for initialization
	public IEnumerator Start (){
		yield return new WaitForSeconds (times);
		already = true;
	}
	
	// Update is called once per frame
	public void  Update (){
		
		if(already == true)
		if(audio.volume > 0.2f)
		{
			audio.volume -= Time.deltaTime * speed;
		}
	}
	public void  Main (){
		
	}
}
