/*
 * Waits for the static FuelFill.win flag, then swaps gameplay for the win animation. It spawns the
 * bullet, hides the HUD, both cameras and the car, and enables anima. After two seconds it shows
 * the win panel. The already flag and ElapsedTime together make a two-step state machine driven by
 * Update.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class StalknoWin : MonoBehaviour
{
    public Rigidbody bullet;
    public Transform startPoint;
    public bool already = false;
    public GameObject WinPanel;
    public GameObject ingame1;
    public GameObject ingame3;
    public GameObject MainCamera;
    public GameObject SecondaryCamera;
    public GameObject rober;
    public GameObject anima;
    public float ElapsedTime = 0;

    public virtual IEnumerator Start() 
    {
        WinPanel = (((store)GameObject.Find("newPack").GetComponent(typeof(store))).complete);
        ingame1 = (((store)GameObject.Find("newPack").GetComponent(typeof(store))).ingame);
        // The tag must exist in the project's tag list, or Unity throws when it is assigned.
        gameObject.tag = "ololo";
        yield return new WaitForSeconds(3);
        // The car clone is looked up only after the three-second delay.
        rober = GameObject.Find("Ferrari 360(Clone)");
    }

    public virtual void Update() 
    {
        if (!already) 
        {
            if (FuelFill.win) 
            {
                Instantiate(bullet, startPoint.position, startPoint.rotation);
                ingame1.active = false;
                ingame3.active = false;
                MainCamera.active = false;
                SecondaryCamera.active = false;
                rober.active = false;
                anima.active = true;
                GameObject.Find("FUELBAR").active = false;
                GameObject.Find("COP").active = false;
                // Time runs at normal speed here so the ElapsedTime counter, which uses scaled
                // deltaTime, can advance.
                Time.timeScale = 1;
                already = true;
            }
        }
        else 
        {
            if (ElapsedTime < 2) ElapsedTime += Time.deltaTime;
            else 
            {
                WinPanel.active = true;
                (((ObjectRevealer)GameObject.Find("iaso").GetComponent(typeof(ObjectRevealer)))).ShowObject();
                // Clearing the shared static flag stops any later check from firing the win again.
                FuelFill.win = false;
                // From here the counter would need 5557 seconds of scaled time to pass 2 again, so
                // the panel is shown once.
                ElapsedTime = -5555;
            }
        }
    }
}
