/*
 * After tim seconds, clears the text of the UI Text on this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class timetext : MonoBehaviour
{

	public float tim;
			
		public IEnumerator Start (){
		yield return new WaitForSeconds(tim);
		
		((UnityEngine.UI.Text) GetComponent(typeof(UnityEngine.UI.Text))).text = "";
		}
	
		
	public void  Main (){
		
	}
}
