/*
 * Does nothing at runtime: Start and Update are both empty.
 */
using UnityEngine;

public class changeimagecolor : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
