/*
 * A trigger volume that reports a lap once per player. A car object named car4 staying inside sets
 * Globals.lapmsg to its playerid, and the flag in p blocks repeats. The flag is cleared on exit
 * only if GameLogic shows the car still accelerating.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class LapCounterScript : MonoBehaviour
{
    public int[] p;

	public virtual void Start ()
	{
        // Indexed by playerid, so ids must be 0 to 9: 0 means ready to report, 1 means already
        // reported.
        p = new int[10];
	}
	
	public virtual void Update ()
	{
	}

    public virtual void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.name == "car4") {
            int playerid = ((CarScript)(collision.gameObject.GetComponent(typeof(CarScript)))).playerid;
            if (p[playerid] == 0) {
                Globals.lapmsg = playerid;
                p[playerid] = 1;
            }
        }
        
        
    }

	public virtual void OnTriggerExit(Collider collision)
	{
        if (collision.gameObject.name == "car4") {
            int playerid = ((CarScript)(collision.gameObject.GetComponent(typeof(CarScript)))).playerid;
            // Leaving with accel at or below 0.01 keeps the flag at 1, so the next pass reports
            // nothing.
            if (((GameLogic)(GameObject.Find("GameLogic").GetComponent(typeof(GameLogic)))).accel[playerid] > 0.01f) {
                p[playerid] = 0;
            }
        }
	}
	
	public virtual void Main ()
	{
	}
}
