/*
 * Counts a time limit down and draws the share left as a shrinking fuel_ bar that turns red under
 * 25 percent. When time runs out, it shows the time-up UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {
	
	public object startTime;
	public float timer1;
	public GUIText texture1;
	public Rigidbody bullet;
	public GameObject uis;
	public GameObject ingame1;
	public GameObject ingame3;
	public GUITexture fuel_;
	public GUITexture fuelphon;
	public float max;
	public float screenWidth;
	public float carScale;
	public float sized;
	public float maxvar;
	public float onepercent;
	
	
	public void Awake () {
		// The value timer1 holds at wake is the full duration that the bar's percentage is
		// measured against.
		maxvar = timer1;
		onepercent = timer1 / 100;
		GetComponent<Text>().enabled=false;
		fuel_ = (GUITexture)GameObject.Find("fuel_").GetComponent(typeof(GUITexture));
		fuelphon = (GUITexture)GameObject.Find("fuelphon").GetComponent(typeof(GUITexture));
	}
		
	
	public void Start () {
		uis = ((store)GameObject.Find("newPack").GetComponent(typeof(store))).timed;
		ingame1 = ((store)GameObject.Find("newPack").GetComponent(typeof(store))).ingame;
		screenWidth = Screen.width;
		carScale = fuelphon.transform.localScale.x;
		max = carScale * 100 * (screenWidth / 100) * .95f;
	}
	
	public void Update () {
	
	// Example: maxvar 60 and timer1 12 give sized 20, which turns the bar red and makes it a fifth
	// of max wide; the red is never reset.
	sized = timer1 * 100 / maxvar;
	if (sized >= 25)
	{}else{fuel_.color = Color.red;}
	
	float size = sized * (max / 100);
	Rect pos = fuel_.pixelInset;
	pos.width = size;
	fuel_.pixelInset = pos;
	
	TimerStart();
	

	if (timer1 <= 0)
	{
		Time.timeScale = 0;
		ingame1.active = false;
		ingame3.active = false;
		uis.active=true;
		Instantiate(bullet, transform.position, transform.rotation);	
		((ObjectRevealer)GameObject.Find("iaso").GetComponent(typeof(ObjectRevealer))).ShowObject();
		
		// Time.timeScale 0 makes Time.deltaTime zero, so timer1 stays at 0.5 and this block runs
		// only once.
		timer1 = .5f;
		
		GameObject.Find("FUELBAR").active=false;
		GameObject.Find("Spotlight").active=false;
		GameObject.Find("COP").active=false;
		GameObject.Find("Ferrari 360(Clone)").active=false;
	} 
	
}
	
	public void TimerStart () {
	
	timer1 -= Time.deltaTime;
	((Text)GetComponent(typeof(Text))).text = "Time left: "+timer1.ToString("f0");
	}
	
}
