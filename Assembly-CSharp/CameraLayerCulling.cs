/*
 * At start, culls layer 10 objects beyond 2 units; zero entries leave other layers at the far
 * plane.
 */
using UnityEngine;

[System.Serializable]
public class CameraLayerCulling : MonoBehaviour
{



	
	// Use this for initialization
	public void  Start (){
		float[] distances = new float[32];  
		distances[10] = 2; 
		camera.layerCullDistances = distances;
	}
	
	public void  Main (){
		
	}
}
