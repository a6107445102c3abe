/*
 * Sets Globals.istrailer, then moves a follower camera around a car each frame: it mutes the
 * follower's audio, fixes its field of view at 60, and every two seconds picks a random shot from
 * 1 to 10. Each shot places the camera at an anchor transform or at player0, parents it under
 * parents or detaches it, and sets maskBottom on its rdlblur2 component. While the driver's
 * CarScript reports a crash, the camera detaches and aims at the car.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

#pragma warning disable 1591

[Serializable]
public class TrailerRig : MonoBehaviour {
    public Transform cam1;
    public Transform cam2;
    public Transform cam3;
    public Transform cam4;
    public Transform cam5;
    public Transform cam7;
    public Transform cam9;
    /// <summary>
    /// Seconds since the last shot change; reset to 0 rather than reduced, so any time over 2 is
    /// dropped.
    /// </summary>
    public float remit;
    public GameObject follower;
    /// <summary>
    /// Current shot number, 1 to 10; it is 0 until the first pick and stays unchanged when the roll
    /// is 0.
    /// </summary>
    public int r;
    public GameObject parents;
    public GameObject thedriver;

    public virtual void Start() {
        Globals.istrailer = 1;
    }

    public virtual void UnparentObj() {
        follower.transform.parent = null;
    }

    public virtual void ParentObj() {
        follower.transform.parent = parents.transform;
    }

    public virtual void Update() {
        ((AudioSource)follower.GetComponent(typeof(AudioSource))).mute = true;
        follower.camera.fieldOfView = 60;
        remit += Time.deltaTime;
        // Order matters: a crash detaches the camera and aims it first; shots 6, 8 and 10 stay
        // detached and re-aim every frame; otherwise an iscrashing of 0 re-parents, so a fixed
        // shot reattaches after a crash ends.
        if (((CarScript)thedriver.GetComponent(typeof(CarScript))).iscrashing > 0) {
            UnparentObj();
            follower.transform.LookAt(thedriver.transform);
        } else if (r == 6 || r == 8 || r == 10) follower.transform.LookAt(thedriver.transform); else if (((CarScript)thedriver.GetComponent(typeof(CarScript))).iscrashing == 0) ParentObj();
        if (remit > 2) {
            remit = 0;
            // Range with integers excludes the upper bound, giving 0 to 10; a 0 keeps the current
            // shot for another two seconds.
            int roll = UnityEngine.Random.Range(0, 11);
            if (roll == 0) return;
            r = roll;
            if (r == 1) {
                ParentObj();
                follower.transform.position = cam1.position;
                follower.transform.rotation = cam1.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 1.0F;
            }
            if (r == 2) {
                ParentObj();
                follower.transform.position = cam2.position;
                follower.transform.rotation = cam2.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 1.0F;
            }
            if (r == 3) {
                ParentObj();
                follower.transform.position = cam3.position;
                follower.transform.rotation = cam3.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 0;
            }
            if (r == 4) {
                ParentObj();
                follower.transform.position = cam4.position;
                follower.transform.rotation = cam4.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 0;
            }
            if (r == 5) {
                ParentObj();
                follower.transform.position = cam5.position;
                follower.transform.rotation = cam5.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 1.0F;
            }
            // Starts detached at player0's pose; the per-frame LookAt then turns it toward the
            // driver.
            if (r == 6) {
                UnparentObj();
                follower.transform.position = GameObject.Find("player0").transform.position;
                follower.transform.rotation = GameObject.Find("player0").transform.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 2.0F;
            }
            if (r == 7) {
                ParentObj();
                follower.transform.position = cam7.position;
                follower.transform.rotation = cam7.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 2.0F;
            }
            // Same anchor as shot 7 but detached, so the camera stays put in the world while the
            // per-frame LookAt follows the driver.
            if (r == 8) {
                UnparentObj();
                follower.transform.position = cam7.position;
                follower.transform.rotation = cam7.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 2.0F;
            }
            if (r == 9) {
                ParentObj();
                follower.transform.position = cam9.position;
                follower.transform.rotation = cam9.rotation;
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 1.0F;
            }
            if (r == 10) {
                UnparentObj();
                follower.transform.position = GameObject.Find("player0").transform.position;
                follower.transform.rotation = GameObject.Find("player0").transform.rotation;
                // Translate works in the follower's own space by default, so the camera moves 10
                // units along player0's facing before it starts aiming at the driver.
                follower.transform.Translate(Vector3.forward*10);
                ((rdlblur2)follower.GetComponent(typeof(rdlblur2))).maskBottom = 2.0F;
            }
        }
    }

    public virtual void Main() {
    }
}
