/*
 * After a 0.25 second wait, makes this object a child of the scene object named COP, snaps it to
 * COP's position and rotation, then raises it 0.848 units. It then hides the renderers of four
 * wheel meshes and one body mesh, each reached by a fixed chain of child names under COP. Any name
 * missing from a chain makes Find return null and the chain throws.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class parentaa : MonoBehaviour
{
	
	public Transform target;
	

	
	// Use this for initialization
	public IEnumerator Start (){
	yield return new WaitForSeconds(0.25f);
		
		target = GameObject.Find("COP").transform;
		transform.parent = target;
		
	transform.position = target.position;
	transform.rotation = target.rotation;
		// Position is a struct copy, so y is changed on a local and written back.
		Vector3 position = transform.position;
		position.y = transform.position.y + 0.848f;

transform.position = position;
target.transform.Find("WheelFR1").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh3").gameObject.renderer.enabled = false;
target.transform.Find("WheelFL2").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh2").gameObject.renderer.enabled = false;
target.transform.Find("WheelRL3").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh4").gameObject.renderer.enabled = false;
target.transform.Find("WheelRR4").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh5").gameObject.renderer.enabled = false;
target.transform.Find("Body").transform.Find("MainBody").transform.Find("Center").transform.Find("Ferrari_360").transform.Find("body1").transform.Find("Mesh1").gameObject.renderer.enabled = false;
	}
	
	
	public void  Main (){
		
	}
}
