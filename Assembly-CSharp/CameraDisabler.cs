using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraDisabler : MonoBehaviour
{
	public IEnumerator Start (){
		// The camera renders for 0.4 s after start, then is switched off.
		yield return new WaitForSeconds (0.4f);
		camera.enabled = false;
	}
	
	// Update is called once per frame
	public void  Update (){
		
	}
	public void  Main (){
		
	}
}
