/*
 * Switches the attached collider to a trigger one second after Start runs, using a coroutine
 * delay.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TriggerEnabler : MonoBehaviour
{
    // Use this for initialization
    public IEnumerator Start() {
        yield return new WaitForSeconds (1f);
        collider.isTrigger = true;
    }
}
