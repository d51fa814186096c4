/*
 * On wake, reparents this object under the Rober child of its grandparent and deactivates Rober's
 * four wheel objects and its Body. Each Find needs that exact child name.
 */
using UnityEngine;

public class changetocarAnim : MonoBehaviour {

	public Transform  target;
	public Transform  target2;
	public string names;


    public void Awake() {
	names = gameObject.name;
	target = transform.parent.transform.parent.transform.Find("Rober");
	transform.parent = target;
	target.transform.Find("WheelFR1").gameObject.active=false;
	target.transform.Find("WheelFL2").gameObject.active=false;
	target.transform.Find("WheelRL3").gameObject.active=false;
	target.transform.Find("WheelRR4").gameObject.active=false;
	target.transform.Find("Body").gameObject.active=false;
    }
}
