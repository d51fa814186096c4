/*
 * Shows the failure screen. On start it takes the fail panel and in-game UI from the store
 * component on "newPack", waits two seconds, then calls Destr. Destr freezes the game, removes the
 * player controls, spawns the bullet prefab at startPoint, hides the HUD objects and shows the
 * fail panel.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FailSequence : MonoBehaviour
{
    public Rigidbody bullet;
    public Transform startPoint;
    public GameObject activgui;
    public GameObject ingame1;
    public GameObject ingame3;
    
    public virtual IEnumerator Start()
    {
        activgui = (((store)GameObject.Find("newPack").GetComponent(typeof(store))).fail);
        ingame1 = (((store)GameObject.Find("newPack").GetComponent(typeof(store))).ingame);
        // The wait runs in scaled time, so it finishes before Destr sets timeScale to zero.
        yield return new WaitForSeconds(2);
        Destr();
    }
    
    public virtual void Destr()
    {
        Time.timeScale = 0;
        UnityEngine.Object.Destroy(GameObject.Find("Player Relative Controls"), 0);
        Instantiate(bullet, startPoint.position, startPoint.rotation);
        ingame1.active = false;
        ingame3.active = false;
        // GameObject.Find returns only active objects, so these three must still be active when
        // Destr runs.
        GameObject.Find("FUELBAR").active = false;
        GameObject.Find("COP").active = false;
        GameObject.Find("Spotlight").active = false;
        activgui.active = true;
        ((AudioSource)GameObject.Find("Body").GetComponent(typeof(AudioSource))).enabled = false;
        (((ObjectRevealer)GameObject.Find("iaso").GetComponent(typeof(ObjectRevealer)))).ShowObject();
    }
}
