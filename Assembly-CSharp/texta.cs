/*
 * Holds a GUIText reference; Update does nothing with it.
 */
using UnityEngine;

[System.Serializable]
public class texta : MonoBehaviour
{
public GUIText target;

	public void  Update (){
		
	}
	public void  Main (){
		
	}
}
