using UnityEngine;

[System.Serializable]
public class GuiTextureTinter : MonoBehaviour
{
public void  Start (){
		// Applies a fixed tint once at start. This needs a GUITexture on this object.
		guiTexture.color = new Color(0.3f,0.4f,0.6f);
	}
	
	// Update is called once per frame
	public void  Update (){
		
	}
	public void  Main (){
		
	}
}
