using UnityEngine;

/// <summary>
/// All three methods are empty, so attaching this changes nothing.
/// </summary>
[System.Serializable]
public class metal : MonoBehaviour
{

	public new void  Start (){
		
	}
	
	// Update is called once per frame
	public new void  Update (){
		
	}
	public new void  Main (){
		
	}
}
