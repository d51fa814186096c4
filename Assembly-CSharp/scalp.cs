/*
 * Each frame sets max to targ1's x scale times 95% of screen width; scale 0.5 and 800 pixels give
 * 380.
 */
using UnityEngine;

[System.Serializable]
public class scalp : MonoBehaviour
{

	public Transform targ1;
	
	public float max;
	public float ScreenWidth;
	public float TargetScaleX;
	
	// Update is called once per frame
	public void  Update () {
		ScreenWidth = Screen.width;
		TargetScaleX = targ1.localScale.x;
		max = TargetScaleX*100*(ScreenWidth/100)*0.95f;
	}
	public void  Main (){
		
	}
}
