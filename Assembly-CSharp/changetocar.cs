/*
 * A quarter second after starting, attaches this object to the child of the Ferrari 360 clone that
 * has the same name, then hides that car's four tire meshes and its body mesh.
 */
using UnityEngine;
using System.Collections;

public class changetocar : MonoBehaviour {

	public Transform  target;
	public Transform  target2;
	public string names;


    public IEnumerator Start() {
	names = gameObject.name;
	yield return new WaitForSeconds(.25f);
	// This lookup runs after the 0.25 second wait. GameObject.Find sees only active objects that
	// exist by then, and a missing clone or child ends in a NullReferenceException here or below.
	target = GameObject.Find("Ferrari 360(Clone)").transform;
	target2 = target.transform.Find(names);
	transform.parent = target2;
	transform.position = target2.position;
	transform.rotation = target2.rotation;
	target.transform.Find("WheelFR1").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh3").gameObject.renderer.enabled=false;
	target.transform.Find("WheelFL2").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh2").gameObject.renderer.enabled=false;
	target.transform.Find("WheelRL3").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh4").gameObject.renderer.enabled=false;
	target.transform.Find("WheelRR4").transform.Find("CamberTransform").transform.Find("Tire").transform.Find("Mesh5").gameObject.renderer.enabled=false;
	target.transform.Find("Body").transform.Find("MainBody").transform.Find("Center").transform.Find("Ferrari_360").transform.Find("body1").transform.Find("Mesh1").gameObject.renderer.enabled=false;
	
    }
}
