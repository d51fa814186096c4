using UnityEngine;

/// <summary>
/// Start, Update and Main are all empty, so this component does nothing.
/// </summary>
[System.Serializable]
public class IdleScriptB : MonoBehaviour
{


	
	// Use this for initialization
	public void  Start (){
		
	}
	
	// Update is called once per frame
	public void  Update (){
		
	}
	public void  Main (){
		
	}
}
