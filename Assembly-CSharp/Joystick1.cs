/*
 * Each frame nudges this UI handle by the horizontal and vertical input axes, keeping it within
 * radius of its starting anchored position.
 */
using UnityEngine;

public class Joystick1 : MonoBehaviour {

	public RectTransform HandleRect;
	public Vector3 centerPt;
	public float radius;

	// Use this for initialization
	void Start () {
		HandleRect = GetComponent <RectTransform> ();
		centerPt = HandleRect.anchoredPosition;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 currentPosition = new Vector3(HandleRect.anchoredPosition.x, HandleRect.anchoredPosition.y, 0);
		Vector3 magnitudeChange = new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0);
		Vector3 posChange = currentPosition + magnitudeChange;
		Vector3 difference = posChange - centerPt;
		// With radius 50, an offset (60,80) of length 100 shrinks to (30,40).
		HandleRect.anchoredPosition = centerPt + Vector3.ClampMagnitude (difference, radius);
	}
}
