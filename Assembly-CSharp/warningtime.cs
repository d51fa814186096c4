/*
 * Counts down from ten on each enable and shows the count in this object's UI Text. At zero it
 * pauses time, hides the in-game objects and several named scene objects, shows GameOverPanel,
 * spawns bullet and reveals iaso.
 */
using UnityEngine;

[System.Serializable]
public class warningtime : MonoBehaviour
{


	public float RemainingTime;
	public GameObject GameOverPanel;
	public GameObject ingame1;
		public GameObject ingame3;
	public Rigidbody bullet;
	public void  Start (){
		ingame1 = ((store) GameObject.Find("newPack").GetComponent(typeof(store))).ingame;
	}

	public void  OnEnable (){
		RemainingTime = 10;
	}
	
	public  void  Update () {
		((UnityEngine.UI.Text) GetComponent(typeof(UnityEngine.UI.Text))).text = RemainingTime.ToString("f0");
		RemainingTime -= Time.deltaTime;
		if(RemainingTime <= 0)
		{

			
			Time.timeScale = 0;
			ingame1.active = false;
						ingame3.active = false;
			GameOverPanel.active = true;
			
	Instantiate(bullet,transform.position,	transform.rotation);
			((ObjectRevealer) GameObject .Find ("iaso").GetComponent(typeof(ObjectRevealer))).ShowObject();
			// Resets to 0.5 so this block does not rerun; with timeScale 0, deltaTime is zero and
			// the value stays there.
			RemainingTime = 0.5f;
			GameObject.Find("FUELBAR").active = false;
			GameObject.Find("Spotlight").active = false;
			GameObject.Find("COP").active = false;
					GameObject.Find("Ferrari 360(Clone)").active = false;		
			
			
		}
		
	}
	
	
	public void  Main (){
		
	}
}
