/*
 * Runs one race scene from the intro to the results. Start sizes the per-racer arrays, rolls car
 * stats, links the tagged waypoints into one ordered loop and places each racer on it. Update
 * first plays the camera fly-bys and the 3-2-1 countdown through DoIntro. Once introloop[0]
 * reaches 6, each frame it moves every racer in a straight line toward a waypoint ahead, handles
 * steering and boost, then runs the lap, position, collision and HUD checks and freezes each
 * racer's place when it is done. The fields i, cam and ic are shared cursors: FindFirstPoint and
 * FindNearestThree act on racer i through cam, so callers must set both first. Globals.lapmsg and
 * the Globals.collisionmsg fields are single-slot messages that this class reads once and then
 * resets to -1.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class GameLogic : MonoBehaviour
{
	/// <summary>
	/// Waypoints in track order, built by DoPlayThru as a chain of nearest neighbours. Forward
	/// racing walks up the indices and reverse walks down, wrapping at both ends.
	/// </summary>
	public Transform[] allwaypoints;

	public float waittotap;

	public float timechecker;

	public Shader invis;
	public float sensitivity;
	public int isslow;
	public bool takenfirst;
	public int nounlock;
	/// <summary>
	/// Seconds left for each racer in survival. Start sets it to 45, it drops while the racer is
	/// unfinished, and checkLaps adds 7 for each lap a human completes.
	/// </summary>
	public float[] countdown;
	public int waittospeak;
	public string soundqueue1;
	public string soundqueue2;
	public string soundqueue3;
	public float highscorespeed;
	public float highscorepos;
	public float highscoretime;

	public float bestspeed;
	public float[] drag;
	/// <summary>
	/// Roll in degrees per second at full steering input. Start sets it to 120 for every racer, and
	/// Update scales it by modsteering.
	/// </summary>
	public float[] steeramount;
	public Texture cubemaptex;

	/// <summary>
	/// Seconds the HUD writers hold off so that lap times or the "impact" label stay readable. It
	/// is set to 1 in Start, after a human's lap in single-player, and when a human is hit.
	/// </summary>
	public float waitforhud;

	/// <summary>
	/// The three boom clips; randomiseboom copies one of them onto a racer's boom source before it
	/// plays.
	/// </summary>
	public AudioClip boom1;
	public AudioClip boom2;
	public AudioClip boom3;
	/// <summary>
	/// The three damage clips that randomisesmash puts on a racer's smash source.
	/// </summary>
	public AudioClip damage1;
	public AudioClip damage2;
	public AudioClip damage3;
	/// <summary>
	/// The three turbo clips that randomiseboost picks from when a boost starts.
	/// </summary>
	public AudioClip boost1;
	public AudioClip boost2;
	public AudioClip boost3;

	/// <summary>
	/// Recomputed every frame. It is 1 only when every human has a final place; computer racers are
	/// not counted.
	/// </summary>
	public int everyonefinished;

	public bool ispaused;
	public GameObject menupausescreen0;
	public GameObject menupausescreen1;
	public GameObject menupausescreen2;
	public GameObject menupausescreen3;

	/// <summary>
	/// Per-racer car stats: weight, turbo strength and the accel lerp rate, steering, and base top
	/// speed. GetMods fills them, from PlayerPrefs for humans and at random for computer racers.
	/// </summary>
	public float[] modweight;
	public float[] modaccel;
	public float[] modsteering;
	public float[] modtopspeed;

	public float delay;
	/// <summary>
	/// The shortest lap any human has completed, in seconds. It stays 0 until a human finishes a
	/// lap, and is saved per track when everyone is done.
	/// </summary>
	public float besttime;
	/// <summary>
	/// Seconds since the racer's lap timer last restarted. checkLaps restarts it only for humans,
	/// so for a human it is the time of the current lap.
	/// </summary>
	public float[] raceTime;
	public int[] driving;
	public bool leftmouseclick;
	/// <summary>
	/// Countdown images that DoIntro puts on each human's hudQuad, then texGO at the start and
	/// texFINISH at the end.
	/// </summary>
	public Texture tex3;
	public Texture tex2;
	public Texture tex1;
	public Texture texGO;

	/// <summary>
	/// Enabled once, when every human has finished.
	/// </summary>
	public GameObject posteventstuff;
	public Texture texFINISH;

	/// <summary>
	/// 0 while the racer is still in the race; otherwise the place it had on the frame it finished,
	/// and that place is never changed afterwards.
	/// </summary>
	public int[] finalpos;

	/// <summary>
	/// Start and end poses of the current intro fly-by. The camera position and rotation are lerped
	/// between them by camt.
	/// </summary>
	public Transform intropointA;

	public Transform intropointB;

	public float camspeed;

	/// <summary>
	/// Progress through the current fly-by, from 0 to 1. It grows a quarter per second, so each of
	/// the three fly-bys lasts 4 seconds.
	/// </summary>
	public float camt;

	/// <summary>
	/// Loop counter shared by most methods. Each method resets it before use, so a method that
	/// loops on ic must not call another that does the same from inside its loop.
	/// </summary>
	public int ic;

	public int extendedplayers;

	/// <summary>
	/// When nonzero, Update leaves accel unchanged for that racer instead of easing it toward the
	/// target speed.
	/// </summary>
	public int[] inair;

	public float[] lockspeed;

	/// <summary>
	/// Per waypoint: 1 for waypoints under a "loop" parent, 2 under "leftvertscrew", 0 otherwise.
	/// </summary>
	public int[] tiltspeed;

	/// <summary>
	/// The tiltspeed code of the racer's current target waypoint, copied by FindNearestThree.
	/// </summary>
	public int[] curtilt;

	/// <summary>
	/// The wpdir code of the racer's current target waypoint.
	/// </summary>
	public int[] curdir;

	/// <summary>
	/// Per waypoint direction code set by DoPlayThru: 1 and 2 for left and right parents (swapped
	/// in reverse), 3 for down or up ends, 4 for leftvertscrew, 5 for loop, and 0 otherwise.
	/// </summary>
	public int[] wpdir;

	/// <summary>
	/// Set to 1 the first frame everyone is finished, so results are saved once and MenuOK then
	/// leaves the scene.
	/// </summary>
	public int playonce;

	/// <summary>
	/// Picks the third fly-by: 1 uses campos3, anything else uses campos4. Time mode overrides both
	/// with campos5.
	/// </summary>
	public int whichone;

	/// <summary>
	/// Index in allwaypoints of the racer's current target. FindNearestThree moves it three steps
	/// each time it is called.
	/// </summary>
	public int[] currentpos;

	public int[] firstpoint;

	/// <summary>
	/// Intro stage. Only element 0 drives the intro. Values 0 to 2 are the fly-bys and rise by 1 as
	/// each one ends; from 3 the value rises with time, showing 3, 2 and 1 at 3, 4 and 5. At 6 the
	/// race starts, and every human's entry is set to 6.
	/// </summary>
	public float[] introloop;

	/// <summary>
	/// Each human camera's pose when the scene starts, saved in Start so that DoIntro can put the
	/// camera back after the fly-bys.
	/// </summary>
	public Vector3[] camfirstpos;

	public Quaternion[] camfirstrot;

	/// <summary>
	/// 1 while the racer is boosting, else 0. It is also used as a multiplier, adding modaccel to
	/// the racer's target speed.
	/// </summary>
	public int[] isboosting;

	/// <summary>
	/// Laps needed to finish. It depends on the mode, and survival raises it by one each lap.
	/// </summary>
	public int[] totallaps;

	/// <summary>
	/// Progress from begin to the target waypoint one, from 0 up to just past 1. At 1 or more a new
	/// segment is picked.
	/// </summary>
	public float[] t;

	/// <summary>
	/// The reciprocal of the segment's length, so that t moves by distance and not by a fixed
	/// fraction of the segment.
	/// </summary>
	public float[] speed;

	public float slowspeed;

	public float topspeed;

	public float faster;

	public float brake;

	/// <summary>
	/// Current speed factor for each racer. It is shown as the HUD speed times 100, and it decides
	/// the hitter and the outcome in collisions.
	/// </summary>
	public float[] accel;

	/// <summary>
	/// The target waypoint, three steps ahead of the previous target. two and three hold the first
	/// and second steps.
	/// </summary>
	public Transform[] one;

	public Transform[] two;

	public Transform[] three;

	/// <summary>
	/// The racer's position when its current segment began.
	/// </summary>
	public Vector3[] begin;

	/// <summary>
	/// Transform of the racer being handled. Start and Update set it before calling FindFirstPoint
	/// or FindNearestThree.
	/// </summary>
	public Transform cam;

	/// <summary>
	/// Accumulated roll angle in degrees, applied after LookAt every frame.
	/// </summary>
	public float[] rot;

	public float[] oldrot;

	/// <summary>
	/// The previous target's local x and world y, saved by FindNearestThree before it picks a new
	/// target.
	/// </summary>
	public float[] oldx;

	public float[] oldy;

	public float[] fov;

	public float[] bigfov;

	public float[] smallfov;

	public Camera camera1;

	/// <summary>
	/// Racers on the track: all six, or in time mode only the humans.
	/// </summary>
	public int numberofplayers;

	public int totalnumberofplayers;

	/// <summary>
	/// Racer index shared with FindFirstPoint and FindNearestThree. checkPositions also overwrites
	/// it.
	/// </summary>
	public int i;

	public float[] dodge;

	public float[] waitondeadzone;

	public float[] intelligence;

	/// <summary>
	/// Boost charge from 0 to 1. A boost needs a full charge, and the charge drains at one unit per
	/// second while boosting.
	/// </summary>
	public float[] boostamount;

	/// <summary>
	/// Seconds to refill a boost from empty, set in Start to three times modaccel.
	/// </summary>
	public float[] waitforboost;

	public GameObject wheel;

	/// <summary>
	/// Lap-line crossings counted by checkLaps. It starts at -1 in reverse, and the racer finishes
	/// when it reaches totallaps.
	/// </summary>
	public int[] laps;

	/// <summary>
	/// Current place, where 1 is the leader, recomputed every frame by checkPositions.
	/// </summary>
	public int[] posi;

	/// <summary>
	/// Total path length the racer has covered. It is the only input to the placings.
	/// </summary>
	public float[] distancetravelled;

	/// <summary>
	/// Set to 1 when elimination mode drops the racer. Update then stops moving it.
	/// </summary>
	public int[] eliminated;

	/// <summary>
	/// Steering input for the racer being handled. It stays 0 for computer racers and finished
	/// racers, so they do not turn.
	/// </summary>
	public float h;

	/// <summary>
	/// Per-layer cull distances for the human cameras, one entry for each of Unity's 32 layers. An
	/// entry of 0 means the layer uses the camera's far clip plane.
	/// </summary>
	public float[] distances;

	public float[] distancesRV;

	/// <summary>
	/// 1 for an eliminated racer. checkforCollisions never makes a ghost the one that gets hit.
	/// </summary>
	public int[] ghost;

	/// <summary>
	/// Base cull distances that DoIntro writes into distances and distancesRV.
	/// </summary>
	public int roadLOD;

	public int bdLOD;

	/// <summary>
	/// Sets the defaults: six racers and the two cull distances. The sound queue strings start
	/// empty.
	/// </summary>
	public GameLogic()
	{
		soundqueue1 = string.Empty;
		soundqueue2 = string.Empty;
		soundqueue3 = string.Empty;
		totalnumberofplayers = 6;
		roadLOD = 80;
		bdLOD = 60;
	}

	/// <summary>
	/// The order matters here. The arrays are sized before GetMods, which loops over modweight.
	/// DoPlayThru has to build allwaypoints before FindFirstPoint reads it, and FindFirstPoint sets
	/// currentpos, which FindNearestThree steps forward from.
	/// </summary>
	public virtual void Start()
	{
		// In time trial only the human players race; the other racers are taken off the track.
		numberofplayers = totalnumberofplayers;
		if (Globals.mode == "time")
		{
			// Globals.players is used as the highest human index, so 0 means one human. For
			// example, players 1 gives 2 racers, and player2 to player5 are switched off below.
			numberofplayers = Globals.players + 1;
		}

		// Deactivates the racers from index numberofplayers up to totalnumberofplayers - 1;
		// GameObject.Find no longer sees them after this.
		for (ic = numberofplayers; ic < totalnumberofplayers; ic++)
		{
			GameObject.Find(RuntimeServices.op_Addition("player", ic)).active = false;
		}

		countdown = new float[numberofplayers];
		steeramount = new float[numberofplayers];
		modweight = new float[numberofplayers];
		modaccel = new float[numberofplayers];
		modsteering = new float[numberofplayers];
		modtopspeed = new float[numberofplayers];
		raceTime = new float[numberofplayers];
		finalpos = new int[numberofplayers];
		inair = new int[numberofplayers];
		lockspeed = new float[numberofplayers];
		curtilt = new int[numberofplayers];
		curdir = new int[numberofplayers];
		currentpos = new int[numberofplayers];
		firstpoint = new int[numberofplayers];
		introloop = new float[numberofplayers];
		camfirstpos = new Vector3[numberofplayers];
		camfirstrot = new Quaternion[numberofplayers];
		isboosting = new int[numberofplayers];
		totallaps = new int[numberofplayers];
		t = new float[numberofplayers];
		speed = new float[numberofplayers];
		accel = new float[numberofplayers];
		one = new Transform[numberofplayers];
		two = new Transform[numberofplayers];
		three = new Transform[numberofplayers];
		begin = new Vector3[numberofplayers];
		rot = new float[numberofplayers];
		oldx = new float[numberofplayers];
		oldy = new float[numberofplayers];
		boostamount = new float[numberofplayers];
		waitforboost = new float[numberofplayers];
		laps = new int[numberofplayers];
		posi = new int[numberofplayers];
		distancetravelled = new float[numberofplayers];
		eliminated = new int[numberofplayers];
		ghost = new int[numberofplayers];
		// Fixed at 32 because layerCullDistances takes one distance per layer.
		distances = new float[32];
		distancesRV = new float[32];
		// GetMods must run after the mod arrays exist. It fills index 0 first, which the computer
		// racers' ranges are based on.
		GetMods();
		// Only the human cameras, 0 to Globals.players, have their starting pose saved.
		for (ic = 0; ic <= Globals.players; ic++)
		{
			camfirstpos[ic] = GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).transform.position;
			camfirstrot[ic] = GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).transform.rotation;
		}

		DoPlayThru();
		// Each racer starts on the path. In reverse it is turned round first; DoIntro turns it
		// back only while it puts the camera at the pose kept above. Turned round, it crosses the
		// lap line just after the start, which opens lap 0.
		for (i = 0; i < numberofplayers; i++)
		{
			// cam and i are the fields that FindFirstPoint and FindNearestThree read, so both must
			// be set before those calls.
			cam = GameObject.Find(RuntimeServices.op_Addition("player", i)).transform;
			if (Globals.direction == "reverse")
			{
				cam.Rotate(0, 180, 0);
				laps[i] = -1;
			}

			FindFirstPoint();
			FindNearestThree();
			// Laps to finish: 3 by default, 5 in elim, 2 in survival (extended each lap) and 6 in
			// marathon.
			totallaps[i] = 3;
			if (Globals.mode == "elim")
			{
				totallaps[i] = 5;
			}

			if (Globals.mode == "survival")
			{
				totallaps[i] = 2;
			}

			if (Globals.mode == "marathon")
			{
				totallaps[i] = 6;
			}

			countdown[i] = 45;
			steeramount[i] = 120;
			boostamount[i] = 1;
			// For example, modaccel 1 gives 3 seconds to refill from empty.
			waitforboost[i] = modaccel[i] * 3;
		}

		// Set here for every mode, so a value given to topspeed in the inspector is replaced.
		topspeed = 30;
		waitforhud = 1;
		HideChevs();
		BlankNames();
	}

	public virtual void Update()
	{
		// After the fly-bys the black fade clears at their rate and stays clear.
		if (!(introloop[0] < 3) && GameObject.Find("blackfade").GetComponent<GUITexture>().color.a > 0)
		{
			// color returns a copy, so the alpha is changed on the copy and the copy is written
			// back.
			Color fade = GameObject.Find("blackfade").GetComponent<GUITexture>().color;
			fade.a = fade.a - Time.deltaTime * 2;
			GameObject.Find("blackfade").GetComponent<GUITexture>().color = fade;
		}

		// While the intro runs, Update returns at this point, so no racer moves and no laps,
		// places or collisions are checked.
		if (introloop[0] < 6)
		{
			DoIntro();
			return;
		}

		// Racers still racing keep time and take their player's input; a finished racer drives
		// on as the computer racers do, so later finishers stay behind it, and an eliminated one
		// stops.
		for (i = 0; i < numberofplayers; i++)
		{
			if (eliminated[i] == 0)
			{
				cam = GameObject.Find(RuntimeServices.op_Addition("player", i)).transform;
				h = 0;
				// The race and survival clocks stop once the racer has a final place.
				if (finalpos[i] == 0)
				{
					raceTime[i] = raceTime[i] + Time.deltaTime;
					if (Globals.mode == "survival")
					{
						countdown[i] = countdown[i] - Time.deltaTime;
					}
				}

				// A human steers with its axis or pad, and boosts with its button or pad's A.
				if (finalpos[i] == 0 && i <= Globals.players)
				{
					// Each human's driver object holds the name of the input axis that racer
					// steers with.
					DriverAnimLogic driver = (DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", i)).GetComponent(typeof(DriverAnimLogic));
					h = Input.GetAxis(driver.joyread);
					if (h == 0)
					{
						// When the axis reads exactly 0, the pad value for human i is used. There
						// are four entries, so human indices run 0 to 3.
						h = new float[] { XInput.h1, XInput.h2, XInput.h3, XInput.h4 }[i];
					}

					// A boost starts only when the racer is not boosting and the charge is full (1
					// or more), on button "Fire" plus i+1 or the pad's A button.
					if (isboosting[i] == 0 && !(boostamount[i] < 1) && (Input.GetButton(RuntimeServices.op_Addition("Fire", i + 1)) || new bool[] { XInput.buttonA1, XInput.buttonA2, XInput.buttonA3, XInput.buttonA4 }[i]))
					{
						isboosting[i] = 1;
						randomiseboost(i);
						GameObject.Find(RuntimeServices.op_Addition("turbo", i)).GetComponent<AudioSource>().Play();
						driver.playboost = 1;
						// HandleTheBlur sets the blur on every human camera from that camera's own
						// accel, not only on racer i's camera.
						HandleTheBlur(1);
					}
				}

				// A boost lasts as long as boostamount, which then fills again over waitforboost
				// seconds: a stronger turbo (modaccel) takes longer.
				if (isboosting[i] == 1)
				{
					boostamount[i] = boostamount[i] - Time.deltaTime;
					if (!(boostamount[i] > 0))
					{
						isboosting[i] = 0;
						HandleTheBlur(0);
					}
				}
				else if (boostamount[i] < 1)
				{
					// For example, with waitforboost 3 each frame adds deltaTime/3, so an empty
					// charge is full again after 3 seconds.
					boostamount[i] = boostamount[i] + Time.deltaTime / waitforboost[i];
				}

				// accel heads for the racer's top speed, plus its turbo while boosting; in the air
				// it stays where InAirScript holds it. topspeed is the distance a second at accel 1.
				if (inair[i] == 0)
				{
					// Eases accel toward its target at a rate of modaccel per second. For example,
					// modtopspeed 0.5 and modaccel 1 while boosting give a target of 1.5.
					accel[i] = Mathf.Lerp(accel[i], modtopspeed[i] + isboosting[i] * modaccel[i], modaccel[i] * Time.deltaTime);
				}

				// For example, full input h = 1 with steeramount 120 and modsteering 0.7 rolls the
				// racer 84 degrees per second.
				rot[i] = rot[i] + h * steeramount[i] * modsteering[i] * Time.deltaTime;
				// Because speed is the reciprocal of the segment length, a 45-unit segment at
				// accel 0.5 takes 45 / (0.5 × 30) = 3 seconds.
				t[i] = t[i] + speed[i] * accel[i] * topspeed * Time.deltaTime;
				Vector3 oldpos = cam.position;
				// The position is recomputed from begin each frame rather than moved step by step,
				// so the racer stays on the straight line to the target.
				cam.position = Linear(begin[i], one[i].position, t[i]);
				// Adds the real length of this frame's step, so the placings follow distance
				// driven and not waypoint counts.
				distancetravelled[i] = distancetravelled[i] + (cam.position - oldpos).magnitude;
				if (!(t[i] < 1))
				{
					// t can be slightly above 1 here, so the racer sits a little past the
					// waypoint. FindNearestThree starts the next segment from that spot and resets
					// t to 0.
					FindNearestThree();
				}

				// Faces the target first and then applies the accumulated roll about the forward
				// axis.
				cam.LookAt(one[i]);
				cam.Rotate(0, 0, rot[i]);
			}
		}

		// The HUD waits while checkLaps shows lap times or a hit shows "impact", then shows speed,
		// boost and laps done, from none to the total.
		if (waitforhud > 0)
		{
			waitforhud = waitforhud - Time.deltaTime;
		}
		else
		{
			for (ic = 0; ic <= Globals.players; ic++)
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudspeed", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(string.Empty, (int)(accel[ic] * 100));
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudboost", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, (int)(boostamount[ic] * 100)), "%");
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudlap", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Mathf.Clamp(laps[ic], 0, totallaps[ic])), "/"), totallaps[ic]);
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextspeed", ic)).GetComponent(typeof(TextMesh))).text = "speed";
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextboost", ic)).GetComponent(typeof(TextMesh))).text = "boost";
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = "lap";
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextpos", ic)).GetComponent(typeof(TextMesh))).text = "pos";
				// While a human is still racing the quad stays hidden; it shows again once the
				// racer has a place (with texFINISH).
				GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().enabled = finalpos[ic] != 0;
			}
		}

		// checkLaps uses last frame's posi. The finish loop below runs after checkPositions, so a
		// finishing racer is given this frame's place.
		checkLaps();
		checkPositions();
		checkforCollisions();
		checkTimes();
		checkCountdown();
		// A racer is done at its last lap, when eliminated, or when its survival time runs out.
		everyonefinished = 1;
		for (ic = 0; ic < numberofplayers; ic++)
		{
			if (finalpos[ic] == 0 && (laps[ic] >= totallaps[ic] || eliminated[ic] == 1 || Globals.mode == "survival" && !(countdown[ic] > 0)))
			{
				// For example, a racer in 2nd place on the frame it completes its last lap keeps
				// finalpos 2, even if it is passed afterwards.
				finalpos[ic] = posi[ic];
				if (posi[ic] == 1)
				{
					((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", ic)).GetComponent(typeof(DriverAnimLogic))).playwin = 1;
				}
				else
				{
					((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", ic)).GetComponent(typeof(DriverAnimLogic))).playlose = 1;
				}

				if (ic <= Globals.players)
				{
					GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().material.SetTexture("_MainTex", texFINISH);
					GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().enabled = true;
				}
			}

			// Only humans keep everyonefinished at 0, so the results appear when the last human is
			// done, even if computer racers are still driving.
			if (ic <= Globals.players && finalpos[ic] == 0)
			{
				everyonefinished = 0;
			}
		}

		// Once every human is done, player 0's place and best lap on this track are kept at
		// their best; a first win opens the next events, and in race or marathon an upgrade.
		if (everyonefinished == 1 && playonce == 0)
		{
			// Guards the saves below so they happen only once per race.
			playonce = 1;
			posteventstuff.active = true;
			// The save key joins mode, direction and level. The default "0" in the reads below
			// means no record has been saved yet.
			string trackkey = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.mode, Globals.direction), Globals.lev);
			string savedpos = PlayerPrefs.GetString(RuntimeServices.op_Addition("pos", trackkey), "0");
			// A lower place number is better. Time mode skips saving a place because only humans
			// race there.
			if (Globals.mode != "time" && (savedpos == "0" || finalpos[0] < UnityBuiltins.parseInt(savedpos)))
			{
				PlayerPrefs.SetString(RuntimeServices.op_Addition("pos", trackkey), RuntimeServices.op_Addition(string.Empty, finalpos[0]));
				if (finalpos[0] == 1)
				{
					Globals.prevunlock = Globals.mode;
					Globals.prevunlocklev = RuntimeServices.op_Addition(string.Empty, Globals.lev);
					Globals.prevunlockdirection = Globals.direction.ToUpper();
					if (Globals.mode == "race" || Globals.mode == "marathon")
					{
						// Adds one to the stored "upgrades0" count, read as an integer with 0 as
						// the default.
						PlayerPrefs.SetString("upgrades0", RuntimeServices.op_Addition(string.Empty, UnityBuiltins.parseInt(PlayerPrefs.GetString("upgrades0", "0")) + 1));
					}
				}
			}

			float savedtime = UnityBuiltins.parseFloat(PlayerPrefs.GetString(RuntimeServices.op_Addition("time", trackkey), "0"));
			// Saves the best lap only when one was set and it beats the stored time; a stored 0
			// counts as no record.
			if (besttime > 0 && (savedtime == 0 || besttime < savedtime))
			{
				PlayerPrefs.SetString(RuntimeServices.op_Addition("time", trackkey), RuntimeServices.op_Addition(string.Empty, besttime));
			}

			// Clears the first-time flag. On later races DoIntro then plays the countdown voice
			// and shows the countdown images.
			PlayerPrefs.SetString("FirstTime", "0");
			Globals.firstTime = 0;
		}

		// After the results, holding MenuOK loads the title level.
		if (playonce == 1 && Input.GetButton("MenuOK"))
		{
			Application.LoadLevel(Globals.lvl_title);
		}
	}

	/// <summary>
	/// Cubic Bezier with control points st and et, written in nested form. t = 0 gives s and t = 1
	/// gives e.
	/// </summary>
	public virtual Vector3 CubeInterp(Vector3 s, Vector3 st, Vector3 et, Vector3 e, float t)
	{
		return (((-s + 3 * (st - et) + e) * t + (3 * (s + et) - 6 * st)) * t + 3 * (st - s)) * t + s;
	}

	/// <summary>
	/// Walks the polyline s, st, et, e at constant speed, splitting t by leg length. For example,
	/// legs 2, 4 and 4 give b = 10, c = 0.2 and d = 0.6, so t = 0.4 falls halfway along the middle
	/// leg. For t above 1 it returns Vector3.zero.
	/// </summary>
	public virtual Vector3 Bezier3(Vector3 s, Vector3 st, Vector3 et, Vector3 e, float t)
	{
		float b = (st - s).magnitude + (et - st).magnitude + (e - et).magnitude;
		float c = (st - s).magnitude / b;
		float d = (et - st).magnitude / b + c;
		Vector3 m = default;
		return t > c ? t > d ? t > 1 ? m : Linear(et, e, (t - d) / (1 - d)) : Linear(st, et, (t - c) / (d - c)) : Linear(s, st, t / c);
	}

	/// <summary>
	/// Uniform Catmull-Rom segment from b (at g = 0) to c (at g = 1), with a and d shaping the
	/// tangents. With e = 1, f is 0 for any t of 0 or more, so g equals t.
	/// </summary>
	public virtual Vector3 CatRom(Vector3 a, Vector3 b, Vector3 c, Vector3 d, float t)
	{
		float e = 1;
		float f = Mathf.Min(Mathf.FloorToInt(t * e), e - 1);
		float g = t * e - f;
		return 0.5f * ((-a + 3f * b - 3f * c + d) * (g * g * g) + (2f * a - 5f * b + 4f * c - d) * (g * g) + (-a + c) * g + 2f * b);
	}

	/// <summary>
	/// Eases each axis separately with SmoothStep, which clamps value to 0 to 1 and starts and ends
	/// with zero slope.
	/// </summary>
	public static Vector3 smooth(Vector3 start, Vector3 end, float value)
	{
		return new Vector3()
		{
			x = Mathf.SmoothStep(start.x, end.x, value),
			y = Mathf.SmoothStep(start.y, end.y, value),
			z = Mathf.SmoothStep(start.z, end.z, value)
		};
	}

	/// <summary>
	/// Applies the ease 3v² − 2v³ and then lerps. For example, value 0.5 gives 0.5 and value 0.25
	/// gives 0.15625. Lerp clamps the eased value to 0 to 1.
	/// </summary>
	public static Vector3 Hermite(Vector3 start, Vector3 end, float value)
	{
		return new Vector3()
		{
			x = Mathf.Lerp(start.x, end.x, value * value * (3f - 2f * value)),
			y = Mathf.Lerp(start.y, end.y, value * value * (3f - 2f * value)),
			z = Mathf.Lerp(start.z, end.z, value * value * (3f - 2f * value))
		};
	}

	/// <summary>
	/// Quadratic Bezier. For example, t = 0.5 gives 0.25 Start + 0.5 Control + 0.25 End.
	/// </summary>
	public virtual Vector3 Bezier2(Vector3 Start, Vector3 Control, Vector3 End, float t)
	{
		return (1 - t) * (1 - t) * Start + 2 * t * (1 - t) * Control + t * t * End;
	}

	/// <summary>
	/// Not clamped, so t = 1.2 lands 20% past End. Update relies on this when t overshoots at the
	/// end of a segment.
	/// </summary>
	public virtual Vector3 Linear(Vector3 Start, Vector3 End, float t)
	{
		return Start + t * (End - Start);
	}

	/// <summary>
	/// Uses the same quadratic Bezier formula as Bezier2.
	/// </summary>
	public virtual Vector3 SuperLinear(Vector3 Start, Vector3 Control, Vector3 End, float t)
	{
		return (1 - t) * (1 - t) * Start + 2 * t * (1 - t) * Control + t * t * End;
	}

	/// <summary>
	/// Hides all four chevron tag groups. Start calls it so that none show during the fly-bys, and
	/// DoIntro then shows the set for the race direction. FindGameObjectsWithTag returns only
	/// active objects.
	/// </summary>
	public virtual void HideChevs()
	{
		GameObject[] fwdchevs = GameObject.FindGameObjectsWithTag("ChevFwd");
		int j = default(int);
		for (j = 0; j < fwdchevs.Length; j++)
		{
			fwdchevs[j].GetComponent<Renderer>().enabled = false;
		}

		GameObject[] revchevs = GameObject.FindGameObjectsWithTag("ChevRev");
		for (j = 0; j < revchevs.Length; j++)
		{
			revchevs[j].GetComponent<Renderer>().enabled = false;
		}

		GameObject[] upchevs = GameObject.FindGameObjectsWithTag("ChevUp");
		for (j = 0; j < upchevs.Length; j++)
		{
			upchevs[j].GetComponent<Renderer>().enabled = false;
		}

		GameObject[] downchevs = GameObject.FindGameObjectsWithTag("ChevDown");
		for (j = 0; j < downchevs.Length; j++)
		{
			downchevs[j].GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Forward races show the ChevFwd and ChevUp groups.
	/// </summary>
	public virtual void FwdChevs()
	{
		GameObject[] fwdchevs = GameObject.FindGameObjectsWithTag("ChevFwd");
		for (int j = 0; j < fwdchevs.Length; j++)
		{
			fwdchevs[j].GetComponent<Renderer>().enabled = true;
		}

		GameObject[] upchevs = GameObject.FindGameObjectsWithTag("ChevUp");
		for (int j = 0; j < upchevs.Length; j++)
		{
			upchevs[j].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Reverse races show the ChevRev and ChevDown groups.
	/// </summary>
	public virtual void RevChevs()
	{
		GameObject[] revchevs = GameObject.FindGameObjectsWithTag("ChevRev");
		for (int j = 0; j < revchevs.Length; j++)
		{
			revchevs[j].GetComponent<Renderer>().enabled = true;
		}

		GameObject[] downchevs = GameObject.FindGameObjectsWithTag("ChevDown");
		for (int j = 0; j < downchevs.Length; j++)
		{
			downchevs[j].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// The loop bound is modweight.Length, which is numberofplayers. Each human copies its stats
	/// through the Globals fields, so those fields end up holding the last human's values. Computer
	/// racers are rolled from Globals.progress: weak before 1, blending toward human 0's stats up
	/// to 10, and within ±0.2 of human 0 after that.
	/// </summary>
	public virtual void GetMods()
	{
		i = 0;
		for (; i < modweight.Length; i++)
		{
			if (i <= Globals.players)
			{
				// Stored values are strings. The defaults for a human with no upgrades are accel
				// 1, top speed 0.5, steering 0.7 and weight 1.
				Globals.modaccel = UnityBuiltins.parseFloat(PlayerPrefs.GetString(RuntimeServices.op_Addition("modaccel", i), "1"));
				Globals.modtopspeed = UnityBuiltins.parseFloat(PlayerPrefs.GetString(RuntimeServices.op_Addition("modtopspeed", i), "0.5"));
				Globals.modsteering = UnityBuiltins.parseFloat(PlayerPrefs.GetString(RuntimeServices.op_Addition("modsteering", i), "0.7"));
				Globals.modweight = UnityBuiltins.parseFloat(PlayerPrefs.GetString(RuntimeServices.op_Addition("modweight", i), "1"));
				modweight[i] = Globals.modweight;
				modaccel[i] = Globals.modaccel;
				modsteering[i] = Globals.modsteering;
				modtopspeed[i] = Globals.modtopspeed;
			}
			else if (Globals.progress < 1)
			{
				// Reads human 0's values, which are already set because index 0 always comes first
				// in the loop.
				modweight[i] = UnityEngine.Random.Range(modweight[0] - 0.2f, modweight[0] + 0.2f);
				modaccel[i] = UnityEngine.Random.Range(0.2f, 0.5f);
				modsteering[i] = UnityEngine.Random.Range(modsteering[0] - 0.2f, modsteering[0] + 0.2f);
				modtopspeed[i] = UnityEngine.Random.Range(0.2f, 0.5f);
			}
			else if (Globals.progress < 10)
			{
				modweight[i] = UnityEngine.Random.Range(modweight[0] - 0.2f, modweight[0] + 0.2f);
				modsteering[i] = UnityEngine.Random.Range(modsteering[0] - 0.2f, modsteering[0] + 0.2f);
				float progress = Globals.progress;
				// For example, progress 5 and modaccel[0] = 1 give a range from lerp(0.2, 0.8,
				// 0.5) = 0.5 to lerp(0.5, 1.2, 0.5) = 0.85.
				float accelmin = Mathf.Lerp(0.2f, modaccel[0] - 0.2f, progress / 10);
				float accelmax = Mathf.Lerp(0.5f, modaccel[0] + 0.2f, progress / 10);
				float topspeedmin = Mathf.Lerp(0.2f, modtopspeed[0] - 0.2f, progress / 10);
				float topspeedmax = Mathf.Lerp(0.5f, modtopspeed[0] + 0.2f, progress / 10);
				modaccel[i] = UnityEngine.Random.Range(accelmin, accelmax);
				modtopspeed[i] = UnityEngine.Random.Range(topspeedmin, topspeedmax);
			}
			else
			{
				modweight[i] = UnityEngine.Random.Range(modweight[0] - 0.2f, modweight[0] + 0.2f);
				modaccel[i] = UnityEngine.Random.Range(modaccel[0] - 0.2f, modaccel[0] + 0.2f);
				modsteering[i] = UnityEngine.Random.Range(modsteering[0] - 0.2f, modsteering[0] + 0.2f);
				modtopspeed[i] = UnityEngine.Random.Range(modtopspeed[0] - 0.2f, modtopspeed[0] + 0.2f);
			}
		}
	}

	/// <summary>
	/// placename0 is expected to exist; the other labels are cleared only if present. Names stay
	/// blank until ShowNames runs at countdown stage 3.
	/// </summary>
	public virtual void BlankNames()
	{
		((TextMesh)GameObject.Find("placename0").GetComponent(typeof(TextMesh))).text = string.Empty;
		if (GameObject.Find("placename1") != null)
		{
			((TextMesh)GameObject.Find("placename1").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename2") != null)
		{
			((TextMesh)GameObject.Find("placename2").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename3") != null)
		{
			((TextMesh)GameObject.Find("placename3").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename4") != null)
		{
			((TextMesh)GameObject.Find("placename4").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename5") != null)
		{
			((TextMesh)GameObject.Find("placename5").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename6") != null)
		{
			((TextMesh)GameObject.Find("placename6").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename7") != null)
		{
			((TextMesh)GameObject.Find("placename7").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename8") != null)
		{
			((TextMesh)GameObject.Find("placename8").GetComponent(typeof(TextMesh))).text = string.Empty;
		}

		if (GameObject.Find("placename9") != null)
		{
			((TextMesh)GameObject.Find("placename9").GetComponent(typeof(TextMesh))).text = string.Empty;
		}
	}

	/// <summary>
	/// Labels every racer and sets each driver's playername, which checkforCollisions uses in its
	/// crash message. Slots 1 to 3 take a human name when Globals.players reaches that slot and a
	/// computer name otherwise.
	/// </summary>
	public virtual void ShowNames()
	{
		if (Globals.istrailer == 1)
		{
			return;
		}

		((TextMesh)GameObject.Find("placename0").GetComponent(typeof(TextMesh))).text = Globals.player0name;
		((DriverAnimLogic)GameObject.Find("driver0").GetComponent(typeof(DriverAnimLogic))).playername = Globals.player0name;
		if (GameObject.Find("placename4") != null)
		{
			((TextMesh)GameObject.Find("placename4").GetComponent(typeof(TextMesh))).text = Globals.cpu4name;
			((DriverAnimLogic)GameObject.Find("driver4").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu4name;
		}

		if (GameObject.Find("placename5") != null)
		{
			((TextMesh)GameObject.Find("placename5").GetComponent(typeof(TextMesh))).text = Globals.cpu5name;
			((DriverAnimLogic)GameObject.Find("driver5").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu5name;
		}

		if (GameObject.Find("placename6") != null)
		{
			((TextMesh)GameObject.Find("placename6").GetComponent(typeof(TextMesh))).text = Globals.cpu6name;
			((DriverAnimLogic)GameObject.Find("driver6").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu6name;
		}

		if (GameObject.Find("placename7") != null)
		{
			((TextMesh)GameObject.Find("placename7").GetComponent(typeof(TextMesh))).text = Globals.cpu7name;
			((DriverAnimLogic)GameObject.Find("driver7").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu7name;
		}

		if (GameObject.Find("placename8") != null)
		{
			((TextMesh)GameObject.Find("placename8").GetComponent(typeof(TextMesh))).text = Globals.cpu8name;
			((DriverAnimLogic)GameObject.Find("driver8").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu8name;
		}

		if (GameObject.Find("placename9") != null)
		{
			((TextMesh)GameObject.Find("placename9").GetComponent(typeof(TextMesh))).text = Globals.cpu9name;
			((DriverAnimLogic)GameObject.Find("driver9").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu9name;
		}

		if (Globals.players >= 1)
		{
			if (GameObject.Find("placename1") != null)
			{
				((TextMesh)GameObject.Find("placename1").GetComponent(typeof(TextMesh))).text = Globals.player1name;
			}

			// driver1 is looked up only when placename1 exists.
			if (GameObject.Find("placename1") != null)
			{
				((DriverAnimLogic)GameObject.Find("driver1").GetComponent(typeof(DriverAnimLogic))).playername = Globals.player1name;
			}
		}
		else
		{
			if (GameObject.Find("placename1") != null)
			{
				((TextMesh)GameObject.Find("placename1").GetComponent(typeof(TextMesh))).text = Globals.cpu1name;
			}

			if (GameObject.Find("placename1") != null)
			{
				((DriverAnimLogic)GameObject.Find("driver1").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu1name;
			}
		}

		if (Globals.players >= 2)
		{
			if (GameObject.Find("placename2") != null)
			{
				((TextMesh)GameObject.Find("placename2").GetComponent(typeof(TextMesh))).text = Globals.player2name;
			}

			if (GameObject.Find("placename2") != null)
			{
				((DriverAnimLogic)GameObject.Find("driver2").GetComponent(typeof(DriverAnimLogic))).playername = Globals.player2name;
			}
		}
		else
		{
			if (GameObject.Find("placename2") != null)
			{
				((TextMesh)GameObject.Find("placename2").GetComponent(typeof(TextMesh))).text = Globals.cpu2name;
			}

			if (GameObject.Find("placename2") != null)
			{
				((DriverAnimLogic)GameObject.Find("driver2").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu2name;
			}
		}

		if (Globals.players >= 3)
		{
			if (GameObject.Find("placename3") != null)
			{
				((TextMesh)GameObject.Find("placename3").GetComponent(typeof(TextMesh))).text = Globals.player3name;
			}

			if (GameObject.Find("placename3") != null)
			{
				((DriverAnimLogic)GameObject.Find("driver3").GetComponent(typeof(DriverAnimLogic))).playername = Globals.player3name;
			}
		}
		else
		{
			if (GameObject.Find("placename3") != null)
			{
				((TextMesh)GameObject.Find("placename3").GetComponent(typeof(TextMesh))).text = Globals.cpu3name;
			}

			if (GameObject.Find("placename3") != null)
			{
				((DriverAnimLogic)GameObject.Find("driver3").GetComponent(typeof(DriverAnimLogic))).playername = Globals.cpu3name;
			}
		}
	}

	/// <summary>
	/// In VR no blur is set. Otherwise each human camera gets a blur strength of bluramount × its
	/// accel × 5, so passing 0 turns the blur off. For example, accel 1.2 gives 6, or 18 in trailer
	/// mode.
	/// </summary>
	public virtual void HandleTheBlur(float bluramount)
	{
		if (Globals.isvr == 1)
		{
			return;
		}

		for (int j = 0; j <= Globals.players; j++)
		{
			float amount = bluramount * accel[j];
			if (Globals.istrailer == 1)
			{
				amount *= 3;
			}

			((rdlblur2)GameObject.Find(RuntimeServices.op_Addition("thecamera", j)).GetComponent(typeof(rdlblur2))).blurStrength = amount * 5;
			((rdlblur2)GameObject.Find(RuntimeServices.op_Addition("thecamera", j)).GetComponent(typeof(rdlblur2))).blurWidth = 0.2f;
		}
	}

	/// <summary>
	/// Plays the AudioSource on the object named saywhat, at priority 0, which is Unity's highest.
	/// Nothing plays in trailer mode.
	/// </summary>
	public virtual void Say(string saywhat, int flag)
	{
		if (Globals.istrailer == 0)
		{
			AudioSource audio = GameObject.Find(saywhat).GetComponent<AudioSource>();
			audio.priority = 0;
			audio.Play();
		}
	}

	/// <summary>
	/// Builds allwaypoints by starting at the nearest waypoint ahead of player0 and then repeatedly
	/// taking the nearest one left to the last one chosen. Each chosen waypoint is retagged "done",
	/// so it cannot be chosen twice and the loop ends when no "waypoint" tags remain. The arrays
	/// are sized from the first search, so every waypoint has to be active and tagged at that
	/// moment.
	/// </summary>
	public virtual void DoPlayThru()
	{
		GameObject[] waypoints = GameObject.FindGameObjectsWithTag("waypoint");
		GameObject nearest = null;
		float nearestdist = float.PositiveInfinity;
		int last = 0;
		allwaypoints = new Transform[waypoints.Length];
		wpdir = new int[waypoints.Length];
		tiltspeed = new int[waypoints.Length];
		foreach (GameObject wp in waypoints)
		{
			float dist = (GameObject.Find("player0").transform.position - wp.transform.position).magnitude;
			// The seed is the nearest waypoint that is more than 1 unit from player0 and lies
			// ahead of it (positive dot with its forward). If none qualifies, nearest stays null and the
			// next access throws.
			if (!(dist <= 1) && !(dist >= nearestdist))
			{
				Vector3 offset = wp.transform.position - GameObject.Find("player0").transform.position;
				float ahead = Vector3.Dot(offset, GameObject.Find("player0").transform.forward);
				if (!(ahead <= 0))
				{
					nearestdist = dist;
					nearest = wp;
				}
			}
		}

		// The seed's direction code looks only at left and right parents; its tiltspeed stays 0.
		allwaypoints[last] = nearest.transform;
		if (nearest.transform.parent.name.StartsWith("left"))
		{
			if (Globals.direction == "forward") {
				wpdir[last] = 1;
			} else {
				wpdir[last] = 2;
			}
		}
		else if (nearest.transform.parent.name.StartsWith("right"))
		{
			if (Globals.direction == "forward")
				wpdir[last] = 2;
			else
				wpdir[last] = 1;
		}
		else
			wpdir[last] = 0;

		nearest.tag = "done";
		while (GameObject.FindGameObjectsWithTag("waypoint").Length > 0)
		{
			nearestdist = float.PositiveInfinity;
			waypoints = GameObject.FindGameObjectsWithTag("waypoint");
			foreach (GameObject wp in waypoints)
			{
				// Unlike the seed, later steps have no ahead test, so the chain follows whichever
				// unvisited waypoint is closest.
				float dist = (allwaypoints[last].position - wp.transform.position).magnitude;
				if (!(dist >= nearestdist))
				{
					nearestdist = dist;
					nearest = wp;
				}
			}

			last++;
			allwaypoints[last] = nearest.transform;
			// Parents starting with "leftvertscrew" also start with "left", so they are excluded
			// here to reach the code-4 branch.
			if (nearest.transform.parent.name.StartsWith("left") && !nearest.transform.parent.name.StartsWith("leftvertscrew"))
			{
				if (Globals.direction == "forward")
					wpdir[last] = 1;
				else
					wpdir[last] = 2;
			}
			else if (nearest.transform.parent.name.StartsWith("right"))
			{
				if (Globals.direction == "forward")
					wpdir[last] = 2;
				else
					wpdir[last] = 1;
			}
			else if (Globals.direction == "forward" && nearest.transform.name.EndsWith("down"))
				wpdir[last] = 3;
			else if (Globals.direction == "reverse" && nearest.transform.name.EndsWith("up"))
				wpdir[last] = 3;
			else if (nearest.transform.parent.name.StartsWith("leftvertscrew"))
				wpdir[last] = 4;
			else if (nearest.transform.parent.name.StartsWith("loop"))
				wpdir[last] = 5;
			else
				wpdir[last] = 0;
			if (nearest.transform.parent.name.StartsWith("loop"))
				tiltspeed[last] = 1;
			else if (nearest.transform.parent.name.StartsWith("leftvertscrew"))
				tiltspeed[last] = 2;
			else
				tiltspeed[last] = 0;
			// After this the scene's waypoints keep the "done" tag, so a second call would find no
			// waypoints.
			nearest.tag = "done";
		}
	}

	/// <summary>
	/// Finds the nearest waypoint ahead of racer i (positive dot with cam's forward). If none lies
	/// ahead, index 0 is used. The result becomes both firstpoint and the starting currentpos.
	/// </summary>
	public virtual void FindFirstPoint()
	{
		int nearest = 0;
		float nearestdist = float.PositiveInfinity;
		for (int wp = 0; wp < allwaypoints.Length; wp++)
		{
			float dist = (cam.transform.position - allwaypoints[wp].transform.position).magnitude;
			Vector3 offset = allwaypoints[wp].transform.position - cam.transform.position;
			float ahead = Vector3.Dot(offset, cam.transform.forward);
			if (!(ahead <= 0) && !(dist >= nearestdist))
			{
				nearestdist = dist;
				nearest = wp;
			}
		}

		firstpoint[i] = nearest;
		currentpos[i] = firstpoint[i];
	}

	public virtual void HideBlobs()
	{
	}

	/// <summary>
	/// Steps currentpos three times in the race direction, wrapping at both ends. The first step
	/// goes to two, the second to three and the third to one, the new target. For example, with 10
	/// waypoints going forward from 8, two is 9, three is 0 and one is 1, so the racer heads
	/// straight to the third waypoint ahead.
	/// </summary>
	public virtual void FindNearestThree()
	{
		// On the first call one is still null, so no old values are saved.
		if (one[i] != null)
		{
			oldx[i] = one[i].transform.localPosition.x;
			oldy[i] = one[i].transform.position.y;
		}

		for (int a = 0; a <= 2; a++)
		{
			if (Globals.direction == "forward")
			{
				currentpos[i] = currentpos[i] + 1;
				if (currentpos[i] >= allwaypoints.Length)
				{
					currentpos[i] = 0;
				}
			}
			else
			{
				currentpos[i] = currentpos[i] - 1;
				if (currentpos[i] <= -1)
				{
					currentpos[i] = allwaypoints.Length - 1;
				}
			}

			if (a == 0)
			{
				two[i] = allwaypoints[currentpos[i]];
			}

			if (a == 1)
			{
				three[i] = allwaypoints[currentpos[i]];
			}

			if (a == 2)
			{
				one[i] = allwaypoints[currentpos[i]];
			}
		}

		// The new segment starts wherever the racer is now, so it never jumps.
		begin[i] = cam.transform.position;
		curdir[i] = wpdir[currentpos[i]];
		curtilt[i] = tiltspeed[currentpos[i]];
		t[i] = 0;
		// For example, a target 30 units away gives speed 1/30; t then reaches 1 after 30 units of
		// travel.
		speed[i] = 1 / (one[i].transform.position - cam.transform.position).magnitude;
	}

	/// <summary>
	/// Sorts ascending in place, repeating full passes until a pass makes no swap. Equal values are
	/// never swapped.
	/// </summary>
	public virtual void bubbleSort(float[] a)
	{
		for (; ; )
		{
			object swapped = false;
			for (int c = 0; c < a.Length - 1; c++)
			{
				if (!(a[c] <= a[c + 1]))
				{
					float larger = a[c];
					a[c] = a[c + 1];
					a[c + 1] = larger;
					swapped = true;
				}
			}

			if (!RuntimeServices.ToBool(swapped))
			{
				return;
			}
		}
	}

	public virtual void checkPositions()
	{
		float[] sorted = null;
		// Assumes distancetravelled has exactly numberofplayers entries: more entries overflow sorted,
		// and fewer leave zeros in it that are sorted along with the real values.
		sorted = new float[numberofplayers];
		// Copies the distances so the sort does not reorder distancetravelled itself.
		for (i = 0; i < distancetravelled.Length; i++)
		{
			sorted[i] = distancetravelled[i];
		}

		// For example, distances 100, 250 and 180 sort to 100, 180, 250, so racer 0 is 3rd, racer
		// 2 is 2nd and racer 1 leads.
		bubbleSort(sorted);
		// sorted is ascending, so the smallest distance gets place numberofplayers and the largest gets
		// place 1. Racers with equal distances share a place, and the lower place written later
		// wins. Only ten places are handled.
		for (i = 0; i < distancetravelled.Length; i++)
		{
			if (distancetravelled[i] == sorted[0])
				posi[i] = numberofplayers;
			if (sorted.Length >= 2 && distancetravelled[i] == sorted[1])
				posi[i] = numberofplayers - 1;
			if (sorted.Length >= 3 && distancetravelled[i] == sorted[2])
				posi[i] = numberofplayers - 2;
			if (sorted.Length >= 4 && distancetravelled[i] == sorted[3])
				posi[i] = numberofplayers - 3;
			if (sorted.Length >= 5 && distancetravelled[i] == sorted[4])
				posi[i] = numberofplayers - 4;
			if (sorted.Length >= 6 && distancetravelled[i] == sorted[5])
				posi[i] = numberofplayers - 5;
			if (sorted.Length >= 7 && distancetravelled[i] == sorted[6])
				posi[i] = numberofplayers - 6;
			if (sorted.Length >= 8 && distancetravelled[i] == sorted[7])
				posi[i] = numberofplayers - 7;
			if (sorted.Length >= 9 && distancetravelled[i] == sorted[8])
				posi[i] = numberofplayers - 8;
			if (sorted.Length >= 10 && distancetravelled[i] == sorted[9])
				posi[i] = numberofplayers - 9;
		}

		ic = 0;
		// Writes the place with its suffix to each human's HUD, but only while the HUD is not
		// waiting. Places 4 and up get "th".
		while (ic <= Globals.players)
		{
			string suffix = "th";
			if (posi[ic] == 1)
				suffix = "st";
			if (posi[ic] == 2)
				suffix = "nd";
			if (posi[ic] == 3)
				suffix = "rd";
			if (!(waitforhud > 0))
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, posi[ic]), suffix);
			ic++;
		}
	}

	public virtual void checkElim(int totest)
	{
		if (totest < 1 || totest > 4)
		{
		}
	}

	/// <summary>
	/// Globals.lapmsg holds the index of a racer that crossed the lap line, or -1 when there is
	/// none. Only one crossing is handled per frame, and the slot is cleared at the end.
	/// </summary>
	public virtual void checkLaps()
	{
		if (Globals.lapmsg > -1)
		{
			laps[Globals.lapmsg] = laps[Globals.lapmsg] + 1;
			if (Globals.mode == "elim")
			{
				int remaining = 0;
				ic = 0;
				// remaining counts the racers still in. A racer is eliminated when its place equals that
				// count, which means it is last among those left, and only on laps 1 to 4. The
				// voice line plays only for a computer racer, chosen by how many remain.
				for (; ic < numberofplayers; ic++)
				{
					if (eliminated[ic] == 0)
					{
						remaining++;
					}
				}

				// For example, six racers still in and racer 3 in 6th place after lap 1: racer 3
				// is eliminated. From lap 5 on, a last place no longer eliminates.
				if (posi[Globals.lapmsg] == remaining && Globals.mode == "elim" && laps[Globals.lapmsg] >= 1 && laps[Globals.lapmsg] <= 4)
				{
					// Voice lines play for computer racers only, picked by how many remain before
					// this one is removed.
					if (remaining == 6 && Globals.lapmsg > Globals.players)
					{
						Say("snd_elim5", 0);
					}

					if (remaining == 5 && Globals.lapmsg > Globals.players)
					{
						Say("snd_elim4", 0);
					}

					if (remaining == 4 && Globals.lapmsg > Globals.players)
					{
						Say("snd_elim3", 0);
					}

					if (remaining == 3 && Globals.lapmsg > Globals.players)
					{
						Say("snd_elim2", 0);
					}

					// Update stops moving the racer from the next frame, and the finish check
					// gives it its current place at once.
					eliminated[Globals.lapmsg] = 1;
					ghost[Globals.lapmsg] = 1;
				}
			}

			// Only humans update the lap HUD and lap timer. A crossing within a second of the
			// timer restarting still counts as a lap but skips all of this.
			if (Globals.lapmsg <= Globals.players && !(raceTime[Globals.lapmsg] <= 1))
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudlap", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Mathf.Clamp(laps[Globals.lapmsg], 0, totallaps[Globals.lapmsg])), "/"), totallaps[Globals.lapmsg]);
				// laps above 0 means a full lap was finished; in reverse the crossing from -1 to 0
				// only opens lap 0.
				if (laps[Globals.lapmsg] > 0)
				{
					int newrecord = 0;
					// besttime is shared by all humans, so any human can set the record.
					if (raceTime[Globals.lapmsg] < besttime || !(besttime > 0))
					{
						besttime = raceTime[Globals.lapmsg];
						newrecord = 1;
					}

					// Elimination mode and the finishing crossing play no voice line. Otherwise
					// one line is chosen in this order: survival extension, last lap, new lap
					// record (from lap 2), in the lead, speed up. Time mode gets only the first
					// three.
					if (laps[Globals.lapmsg] < totallaps[Globals.lapmsg] && Globals.mode != "elim")
					{
						if (Globals.mode == "survival" && finalpos[Globals.lapmsg] == 0)
						{
							// Each survival lap adds 7 seconds and one more lap, so laps never
							// reaches totallaps. For example, 2 laps become 3 after lap 1, so a
							// survival race ends only when the countdown runs out.
							countdown[Globals.lapmsg] = countdown[Globals.lapmsg] + 7;
							totallaps[Globals.lapmsg] = totallaps[Globals.lapmsg] + 1;
							Say("snd_extend", 0);
						}
						else if (Globals.mode != "survival" && laps[Globals.lapmsg] == totallaps[Globals.lapmsg] - 1)
						{
							Say("snd_lastlap", 0);
						}
						else if (laps[Globals.lapmsg] > 1 && newrecord == 1)
						{
							Say("snd_newlaprecord", 0);
						}
						else if (Globals.mode != "time" && posi[Globals.lapmsg] == 1)
						{
							Say("snd_inthelead", 0);
						}
						else if (Globals.mode != "time")
						{
							Say("snd_speedup", 0);
						}
					}
				}

				// In single-player, the lap HUD shows best and last lap times in whole seconds once
				// a lap is done. waitforhud is set so that checkPositions and the other HUD writers
				// leave this text alone for a while.
				if (Globals.players == 0 && laps[Globals.lapmsg] > 0)
				{
					// Keeps the other HUD writers away from the lap-time display for about a
					// second.
					waitforhud = 1;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudspeed", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = string.Empty;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudboost", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = string.Empty;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudlap", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, (int)besttime), "sec");
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, (int)raceTime[Globals.lapmsg]), "sec");
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextspeed", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = string.Empty;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextboost", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = string.Empty;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = "best time";
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextpos", Globals.lapmsg)).GetComponent(typeof(TextMesh))).text = "lap time";
				}

				// Restarts the human's lap timer, so raceTime measures the next lap.
				raceTime[Globals.lapmsg] = 0;
			}

			Globals.lapmsg = -1;
		}
	}

	public virtual void randomisesmash(int which)
	{
		// Range with ints excludes the maximum, so pick is 1, 2 or 3 and one of the three clips is
		// always picked.
		int pick = UnityEngine.Random.Range(1, 4);
		if (pick == 1)
			GameObject.Find(RuntimeServices.op_Addition("smash", which)).GetComponent<AudioSource>().clip = damage1;
		if (pick == 2)
			GameObject.Find(RuntimeServices.op_Addition("smash", which)).GetComponent<AudioSource>().clip = damage2;
		if (pick == 3)
			GameObject.Find(RuntimeServices.op_Addition("smash", which)).GetComponent<AudioSource>().clip = damage3;
	}

	public virtual void randomiseboom(int which)
	{
		int pick = UnityEngine.Random.Range(1, 4);
		if (pick == 1)
			GameObject.Find(RuntimeServices.op_Addition("boom", which)).GetComponent<AudioSource>().clip = boom1;
		if (pick == 2)
			GameObject.Find(RuntimeServices.op_Addition("boom", which)).GetComponent<AudioSource>().clip = boom2;
		if (pick == 3)
			GameObject.Find(RuntimeServices.op_Addition("boom", which)).GetComponent<AudioSource>().clip = boom3;
	}

	public virtual void randomiseboost(int which)
	{
		int pick = UnityEngine.Random.Range(1, 4);
		if (pick == 1)
			GameObject.Find(RuntimeServices.op_Addition("turbo", which)).GetComponent<AudioSource>().clip = boost1;
		if (pick == 2)
			GameObject.Find(RuntimeServices.op_Addition("turbo", which)).GetComponent<AudioSource>().clip = boost2;
		if (pick == 3)
			GameObject.Find(RuntimeServices.op_Addition("turbo", which)).GetComponent<AudioSource>().clip = boost3;
	}

	/// <summary>
	/// Handles one pending collision, but only when A, B and DIR are all set. The racer with the
	/// higher accel is the hitter, and B is the hitter when the accels are equal. The message is
	/// cleared at the end either way.
	/// </summary>
	public virtual void checkforCollisions()
	{
		if (Globals.collisionmsgDIR > -1 && Globals.collisionmsgB > -1 && Globals.collisionmsgA > -1)
		{
			// A new clip is set only when the source is idle, so a sound that is already playing
			// is not cut off.
			if (!GameObject.Find(RuntimeServices.op_Addition("boom", Globals.collisionmsgB)).GetComponent<AudioSource>().isPlaying)
				randomiseboom(Globals.collisionmsgB);
			if (!GameObject.Find(RuntimeServices.op_Addition("boom", Globals.collisionmsgA)).GetComponent<AudioSource>().isPlaying)
				randomiseboom(Globals.collisionmsgA);
			if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().isPlaying)
				randomisesmash(Globals.collisionmsgB);
			if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().isPlaying)
				randomisesmash(Globals.collisionmsgA);
			float accelA = accel[Globals.collisionmsgA];
			float accelB = accel[Globals.collisionmsgB];
			CarScript carA = (CarScript)GameObject.Find(RuntimeServices.op_Addition("player", Globals.collisionmsgA)).transform.GetChild(0).GetComponent(typeof(CarScript));
			CarScript carB = (CarScript)GameObject.Find(RuntimeServices.op_Addition("player", Globals.collisionmsgB)).transform.GetChild(0).GetComponent(typeof(CarScript));
			string hitter = null;
			// accelA and accelB are read before any change, so both branches below compare the
			// speeds from before the impact.
			if (!(accelA <= accelB))
			{
				hitter = "A";
			}
			else
			{
				hitter = "B";
			}

			// Nothing happens when the car hit is already crashing or shaking, or is a ghost.
			if (hitter == "A" && carB.iscrashing == 0 && carB.isshaking == 0 && ghost[Globals.collisionmsgB] != 1)
			{
				// A hard hit (hitter accel above 0.9) crashes the target in the message's
				// direction and shakes the hitter. A human hitter drops to 0.1 + (weight − 1):
				// weight 1.2 gives 0.3, and weight 0.8 gives −0.1, which becomes 0.01. A computer
				// hitter keeps its speed.
				if (!(accelA <= 0.9f))
				{
					carA.isshaking = 1;
					carB.iscrashing = 1;
					carB.crashdir = Globals.collisionmsgDIR;
					if (Globals.collisionmsgA <= Globals.players)
					{
						accel[Globals.collisionmsgA] = 0.1f + (modweight[Globals.collisionmsgA] - 1);
					}

					if (!(accel[Globals.collisionmsgA] > 0))
					{
						accel[Globals.collisionmsgA] = 0.01f;
					}

					if (!GameObject.Find(RuntimeServices.op_Addition("boom", Globals.collisionmsgB)).GetComponent<AudioSource>().isPlaying && Globals.istrailer == 0)
					{
						GameObject.Find(RuntimeServices.op_Addition("boom", Globals.collisionmsgB)).GetComponent<AudioSource>().Play();
					}

					if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().Play();
					}
				}
				else
				{
					accel[Globals.collisionmsgB] = accel[Globals.collisionmsgA];
					accel[Globals.collisionmsgA] = 0.01f;
					isboosting[Globals.collisionmsgA] = 0;
					carB.isshaking = 1;
					carA.isshaking = 1;
					if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().Play();
					}

					if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().Play();
					}
				}
			}

			// The same two cases as above with A and B swapped.
			if (hitter == "B" && carA.iscrashing == 0 && carA.isshaking == 0 && ghost[Globals.collisionmsgA] != 1)
			{
				if (!(accelB <= 0.9f))
				{
					carB.isshaking = 1;
					carA.iscrashing = 1;
					carA.crashdir = Globals.collisionmsgDIR;
					if (Globals.collisionmsgB <= Globals.players)
					{
						accel[Globals.collisionmsgB] = 0.1f + (modweight[Globals.collisionmsgB] - 1);
					}

					if (!(accel[Globals.collisionmsgB] > 0))
					{
						accel[Globals.collisionmsgB] = 0.01f;
					}

					if (!GameObject.Find(RuntimeServices.op_Addition("boom", Globals.collisionmsgA)).GetComponent<AudioSource>().isPlaying && Globals.istrailer == 0)
					{
						GameObject.Find(RuntimeServices.op_Addition("boom", Globals.collisionmsgA)).GetComponent<AudioSource>().Play();
					}

					if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().Play();
					}
				}
				else
				{
					accel[Globals.collisionmsgA] = accel[Globals.collisionmsgB];
					accel[Globals.collisionmsgB] = 0.01f;
					isboosting[Globals.collisionmsgB] = 0;
					carB.isshaking = 1;
					carA.isshaking = 1;
					if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgB)).GetComponent<AudioSource>().Play();
					}

					if (!GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find(RuntimeServices.op_Addition("smash", Globals.collisionmsgA)).GetComponent<AudioSource>().Play();
					}
				}
			}

			// A crashing racer's driver plays its fall. A human also sees a message naming the
			// other racer by the playername set in ShowNames.
			if (carA.iscrashing != 0)
			{
				((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", Globals.collisionmsgA)).GetComponent(typeof(DriverAnimLogic))).playfall = 1;
				if (Globals.collisionmsgA <= Globals.players)
				{
					((UI_CorruptionScript)GameObject.Find(RuntimeServices.op_Addition("smashbackplate", Globals.collisionmsgA)).GetComponent(typeof(UI_CorruptionScript))).trans = 1;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("smashtext", Globals.collisionmsgA)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", Globals.collisionmsgB)).GetComponent(typeof(DriverAnimLogic))).playername, " CRASHED INTO YOU");
				}
			}

			if (carB.iscrashing != 0)
			{
				((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", Globals.collisionmsgB)).GetComponent(typeof(DriverAnimLogic))).playfall = 1;
				if (Globals.collisionmsgB <= Globals.players)
				{
					((UI_CorruptionScript)GameObject.Find(RuntimeServices.op_Addition("smashbackplate", Globals.collisionmsgB)).GetComponent(typeof(UI_CorruptionScript))).trans = 1;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("smashtext", Globals.collisionmsgB)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", Globals.collisionmsgA)).GetComponent(typeof(DriverAnimLogic))).playername, " CRASHED INTO YOU");
				}
			}

			if (carA.isshaking != 0)
			{
				((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", Globals.collisionmsgA)).GetComponent(typeof(DriverAnimLogic))).playshunt = 1;
			}

			if (carB.isshaking != 0)
			{
				((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", Globals.collisionmsgB)).GetComponent(typeof(DriverAnimLogic))).playshunt = 1;
			}

			// A human racer that is hit has its lap label read "impact" while the HUD waits.
			for (int player = 0; player <= Globals.players; player++)
			{
				if (player == Globals.collisionmsgA && (carA.iscrashing != 0 || carA.isshaking != 0) || player == Globals.collisionmsgB && (carB.iscrashing != 0 || carB.isshaking != 0))
				{
					waitforhud = 1;
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", player)).GetComponent(typeof(TextMesh))).text = "impact";
				}
			}

			Globals.collisionmsgA = -1;
			Globals.collisionmsgB = -1;
			Globals.collisionmsgDIR = -1;
		}
	}

	/// <summary>
	/// Runs each intro frame. Stages 0 to 2 set the fly-by end points, and every frame below 3
	/// moves the human cameras along them. Stage 3 sets up the race on its first frame, then the
	/// stage value counts seconds through 3, 2, 1 to GO at 6. HandleTheBlur(0) keeps the blur off
	/// throughout.
	/// </summary>
	public virtual void DoIntro()
	{
		HandleTheBlur(0);
		// Stage 0 also clears each human's HUD and sets noplay on its driver. These writes sit in
		// the for step, so they run after the field-of-view line for each human.
		if (introloop[0] == 0)
		{
			intropointA = GameObject.Find("campos1a").transform;
			intropointB = GameObject.Find("campos1b").transform;
			ic = 0;
			for (; ic <= Globals.players;((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", ic)).GetComponent(typeof(DriverAnimLogic))).noplay = 1, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudlap", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudspeed", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudboost", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextpos", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextspeed", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextboost", ic)).GetComponent(typeof(TextMesh))).text = string.Empty, ic++)
			{
				if (Globals.isvr == 0)
				{
					GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).GetComponent<Camera>().fieldOfView = 60f;
				}
			}
		}

		if (introloop[0] == 1)
		{
			intropointA = GameObject.Find("campos2a").transform;
			intropointB = GameObject.Find("campos2b").transform;
			ic = 0;
			for (; ic <= Globals.players; ic++)
			{
				if (Globals.isvr == 0)
				{
					GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).GetComponent<Camera>().fieldOfView = 60f;
				}
			}
		}

		// Time mode has only humans on the track, so it always uses the campos5 fly-by.
		if (introloop[0] == 2)
		{
			if (whichone == 1)
			{
				intropointA = GameObject.Find("campos3a").transform;
				intropointB = GameObject.Find("campos3b").transform;
			}
			else
			{
				intropointA = GameObject.Find("campos4a").transform;
				intropointB = GameObject.Find("campos4b").transform;
			}

			if (Globals.mode == "time")
			{
				intropointA = GameObject.Find("campos5a").transform;
				intropointB = GameObject.Find("campos5b").transform;
			}

			ic = 0;
			for (; ic <= Globals.players; ic++)
			{
				if (Globals.isvr == 0)
				{
					GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).GetComponent<Camera>().fieldOfView = 60f;
				}
			}
		}

		// The last fly-by ends by setting introloop[0] to exactly 3. The same frame then adds
		// deltaTime, so this setup runs on one frame only.
		if (introloop[0] == 3)
		{
			if (introloop[0] == 3)
			{
				// In VR, player0's biker gets the invis shader on its third material slot.
				if (Globals.isvr == 1)
				{
					GameObject biker = ((CarPlayerScript)GameObject.Find("player0").GetComponent(typeof(CarPlayerScript))).biker;
					biker.GetComponent<Renderer>().materials[2].shader = invis;
				}

				if (Globals.direction == "forward")
					FwdChevs();
				else
					RevChevs();
				if (Globals.firstTime == 0)
					Say("snd_321go", 0);
				ShowNames();
				// Only layers 8, 9, 10 and 21 are given distances; all other layers use the far
				// clip plane.
				distances[8] = bdLOD;
				distances[9] = 10;
				distances[10] = roadLOD;
				distances[21] = bdLOD * 2.2f;
				ic = 0;
				// The step clause clears noplay for each human after that human's camera gets its
				// cull distances.
				for (; ic <= Globals.players;((DriverAnimLogic)GameObject.Find(RuntimeServices.op_Addition("driver", ic)).GetComponent(typeof(DriverAnimLogic))).noplay = 0, ic++)
				{
					GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).GetComponent<Camera>().layerCullDistances = distances;
				}

				// The rear view culls closer. With the defaults, the values are 20, 10, 40 and 32.
				distancesRV[8] = bdLOD / 3;
				distancesRV[9] = 10;
				distancesRV[10] = roadLOD / 2;
				distancesRV[21] = bdLOD * 1.6f / 3;
				GameObject.Find("rearview").GetComponent<Camera>().layerCullDistances = distancesRV;
			}

			ic = 0;
			// For each human, blanks the HUD except the name and "ready...", restores the saved
			// camera pose at field of view 90, and shows the "3" image unless this is the first
			// race.
			while (ic <= Globals.players)
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudspeed", ic)).GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudboost", ic)).GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudlap", ic)).GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", ic)).GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextspeed", ic)).GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextboost", ic)).GetComponent(typeof(TextMesh))).text = string.Empty;
				if (ic == 0)
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = Globals.player0name;
				if (ic == 1)
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = Globals.player1name;
				if (ic == 2)
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = Globals.player2name;
				if (ic == 3)
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = Globals.player3name;
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextpos", ic)).GetComponent(typeof(TextMesh))).text = "ready...";
				if (Globals.isvr == 0)
					GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).GetComponent<Camera>().fieldOfView = 90f;
				if (Globals.direction == "reverse")
					GameObject.Find(RuntimeServices.op_Addition("player", ic)).transform.Rotate(0, 180, 0);
				GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).transform.position = camfirstpos[ic];
				GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).transform.rotation = camfirstrot[ic];
				if (Globals.direction == "reverse")
					GameObject.Find(RuntimeServices.op_Addition("player", ic)).transform.Rotate(0, 180, 0);
				GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().material.SetTexture("_MainTex", tex3);
				if (Globals.firstTime == 0)
					GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().enabled = true;
				ic++;
			}
		}

		// At 4 seconds the quad shows the "2" image, and at 5 the "1" image, one second apart
		// after "3".
		if (!(introloop[0] < 4))
		{
			ic = 0;
			for (; ic <= Globals.players; ic++)
			{
				GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().material.SetTexture("_MainTex", tex2);
			}
		}

		if (!(introloop[0] < 5))
		{
			ic = 0;
			for (; ic <= Globals.players; ic++)
			{
				GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().material.SetTexture("_MainTex", tex1);
			}
		}

		// From stage 3 on, the stage value counts in seconds rather than by fly-by.
		if (!(introloop[0] < 3))
		{
			introloop[0] = introloop[0] + Time.deltaTime;
		}

		// At 6 each human gets the GO image and introloop is set to 6 for every human, so Update
		// stops calling DoIntro. The rear view turns on only for a single human outside VR.
		if (!(introloop[0] < 6))
		{
			ic = 0;
			for (; ic <= Globals.players;introloop[ic] = 6, ic++)
			{
				GameObject.Find(RuntimeServices.op_Addition("hudQuad", ic)).GetComponent<Renderer>().material.SetTexture("_MainTex", texGO);
			}

			if (finalpos[0] == 0 && Globals.players == 0 && Globals.isvr == 0)
			{
				GameObject.Find("rearview").GetComponent<Camera>().enabled = true;
				GameObject.Find("RVGUI").GetComponent<GUITexture>().enabled = true;
			}

			GameObject.Find("thecamera0").GetComponent<AudioSource>().Play();
		}

		// During the fly-bys the fade is set to half on each fly-by's first frame (camt 0). It
		// then clears at 2 per second during the first quarter and darkens at 2 per second during
		// the last quarter.
		if (!(introloop[0] >= 3))
		{
			Color halfcolour;
			float fadedalpha;
			Color fadedcolour;
			float raisedalpha;
			Color raisedcolour;
			if (camt == 0 || camt == 1)
			{
				halfcolour = GameObject.Find("blackfade").GetComponent<GUITexture>().color;
				halfcolour.a = 0.5f;
				GameObject.Find("blackfade").GetComponent<GUITexture>().color = halfcolour;
			}

			if (!(camt >= 0.25f))
			{
				fadedalpha = GameObject.Find("blackfade").GetComponent<GUITexture>().color.a - Time.deltaTime * 2;
				fadedcolour = GameObject.Find("blackfade").GetComponent<GUITexture>().color;
				fadedcolour.a = fadedalpha;
				GameObject.Find("blackfade").GetComponent<GUITexture>().color = fadedcolour;
			}

			if (!(camt <= 0.75f))
			{
				raisedalpha = GameObject.Find("blackfade").GetComponent<GUITexture>().color.a + Time.deltaTime * 2;
				raisedcolour = GameObject.Find("blackfade").GetComponent<GUITexture>().color;
				raisedcolour.a = raisedalpha;
				GameObject.Find("blackfade").GetComponent<GUITexture>().color = raisedcolour;
			}

			ic = 0;
			// The step clause sets the rotation after the body sets the position, turning the
			// shorter way round.
			for (; ic <= Globals.players;GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).transform.rotation = Quaternion.Lerp(intropointA.rotation, intropointB.rotation, camt), ic++)
			{
				GameObject.Find(RuntimeServices.op_Addition("thecamera", ic)).transform.position = Linear(intropointA.position, intropointB.position, camt);
			}

			// A quarter per second, so each fly-by takes 4 seconds: 12 seconds of fly-bys, then 3
			// seconds of countdown.
			camt += Time.deltaTime * 0.25f;
			if (!(camt <= 1))
			{
				camt = 1;
			}

			// The clamp makes camt exactly 1, so this reset runs on the fly-by's last frame and
			// the next fly-by begins at camt 0.
			if (camt == 1)
			{
				camt = 0;
				introloop[0] = introloop[0] + 1;
			}
		}
	}

	/// <summary>
	/// In time mode, shows each human's current lap time in whole seconds in the position slot once
	/// the HUD is no longer waiting.
	/// </summary>
	public virtual void checkTimes()
	{
		if (!(waitforhud > 0) && Globals.mode == "time")
		{
			ic = 0;
			for (; ic <= Globals.players; ic++)
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextpos", ic)).GetComponent(typeof(TextMesh))).text = "time";
			}
		}

		if (!(waitforhud > 0) && Globals.mode == "time")
		{
			ic = 0;
			for (; ic <= Globals.players; ic++)
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, (int)raceTime[ic]), "sec");
			}
		}
	}

	/// <summary>
	/// In survival, moves the place into the lap slot and shows the seconds left in the position
	/// slot. A negative countdown shows "0 sec", and the cast truncates, so 7.9 shows as "7sec".
	/// </summary>
	public virtual void checkCountdown()
	{
		if (!(waitforhud > 0) && Globals.mode == "survival")
		{
			ic = 0;
			while (ic <= Globals.players)
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextpos", ic)).GetComponent(typeof(TextMesh))).text = "time";
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudtextlap", ic)).GetComponent(typeof(TextMesh))).text = "pos";
				string suffix = "th";
				if (posi[ic] == 1)
					suffix = "st";
				if (posi[ic] == 2)
					suffix = "nd";
				if (posi[ic] == 3)
					suffix = "rd";
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudlap", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, posi[ic]), string.Empty), suffix);
				if (!(countdown[ic] >= 0))
				{
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", ic)).GetComponent(typeof(TextMesh))).text = "0 sec";
				}
				else
				{
					((TextMesh)GameObject.Find(RuntimeServices.op_Addition("hudpos", ic)).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, (int)countdown[ic]), "sec");
				}

				ic++;
			}
		}
	}
}
