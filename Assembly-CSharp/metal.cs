using UnityEngine;

/// <summary>
/// All three methods are empty, so attaching this changes nothing.
/// </summary>
[System.Serializable]
public class metal : MonoBehaviour
{

	public void  Start (){
		
	}
	
	// Update is called once per frame
	public void  Update (){
		
	}
	public void  Main (){
		
	}
}
