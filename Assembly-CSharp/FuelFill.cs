/*
 * Fills a bar from 0 to 100 percent at a rate of 275 divided by distance.dist per second, sets
 * flot's GUITexture width to match each frame, and sets the static win flag once the bar is full.
 */
using UnityEngine;

public class FuelFill : MonoBehaviour {

	public float sized;
	public static bool win;
	public float speedsize;
	public Transform target;
	public bool iscan;
	public float max;
	public float screenWidth;
	public float carScale;
	public Transform targ1;
	public Transform flot;

	public void Awake()
	{
		guiTexture.color = Color.white;
		win = false;
	}
	
	public void Start () {
		targ1.guiTexture.color = GameObject.Find("FUELBAR").guiTexture.color;
		sized = 0;
		screenWidth = Screen.width;
		carScale = targ1.localScale.x;
		// This reduces to carScale * screenWidth * 0.95; with width 800 and scale 0.5, max is 380
		// pixels, so sized 50 gives a 190-pixel bar.
		max = carScale * 100 * (screenWidth / 100) * .95f;
	}
	
	public void OnEnable () {
		sized = 0;
		iscan = true;
	}
	
	public void Update () {
	float size = sized * (max / 100);
	Rect pos = ((GUITexture)flot.GetComponent(typeof(GUITexture))).pixelInset;
	pos.width = size;
	((GUITexture)flot.GetComponent(typeof(GUITexture))).pixelInset = pos;
	speedsize = 275 /  distance.dist;
	
	if (iscan)
	{
	if (sized < 100) {
	sized += Time.deltaTime * speedsize;
	}else{
	win = true;
	iscan = false;
	}
	
	}
	
	}
}
