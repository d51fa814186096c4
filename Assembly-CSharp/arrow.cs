/*
 * Turns myTransform smoothly toward a target each frame. Start finds the car clone after one
 * second and makes it target2 in presled mode, or the direct target otherwise. In presled mode
 * Update switches between target1 and target2 by distance and shows or hides the markers to match.
 * Mini arrows copy their owner's target.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class arrow : MonoBehaviour
{
    public Transform myTransform;
    public GameObject SelfObject;
    public Transform target;
    public Transform target1;
    public Transform target2;
    public int rotationSpeed;
    [NonSerialized]
    public static int bunny;
    public int BombCount;
    public bool ismini;
    public GameObject owner;
    public bool presled;
    public bool act;
    public bool already;
    public float maxdist;
    public Transform checkfail;
    public Transform circltarget;
    public Transform target22;
    
    public virtual IEnumerator Start() 
    {
        circltarget = (((store)GameObject.Find("newPack").GetComponent(typeof(store))).target.transform);
        maxdist = 75;
        if (presled) target = target1;
        yield return new WaitForSeconds(1);
        if (presled) target2 = GameObject.Find("Ferrari 360(Clone)").transform;
        else target = GameObject.Find("Ferrari 360(Clone)").transform;
        already = true;
    }
    
    public virtual void Update() 
    {
        // Until Start finishes its delay, act is forced off.
        if(!already) act = false;
        // The owner's target is copied each frame, before any presled switching.
        if(ismini) target = ((arrow)owner.GetComponent(typeof(arrow))).target;
        if (presled) 
        {
            // The markers use act from the previous frame, because act is recomputed below.
            circltarget.active = act;
            target22.active = act;
            // For example, with dist 60 and a checkfail height of 3, act becomes true. With a
            // height of exactly 5, or a dist of 75 or more, it is false.
            if (distance.dist < maxdist)
                if (checkfail.position.y != 5) act = true; else  act = false;
            else act = false;
            if(already)
                if (act) target = target2;
                else target = target1;
        }
        // With rotationSpeed 5 at 0.02 s per frame, t is 0.1, so the arrow covers a tenth of the
        // remaining angle each frame.
        if (target != null) myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
    }
}
