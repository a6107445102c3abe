/*
 * Drives a track-select menu panel: it slides the panel in and out along x, and while the panel
 * rests it shows the hovered track's picture, name, saved event results and lock hint, and records
 * a clicked track. The public integer actived is the panel's step: 0 parks it far away until
 * actived is set to 1, steps 1–3 slide it in and hold it, and steps 4–6 slide it out and park it
 * again. Update runs every frame, calls transitionOn or transitionOff according to the step, and
 * handles input only at step 3. Eighteen buttons map onto nine tracks, the first nine forward and
 * the next nine reverse, and UpdateLevs reads each one's results from PlayerPrefs. A click sets
 * Globals.lev and Globals.direction and sets the event-select ButtonGroup to 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MapScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Track buttons, each read through its Button component for hovered, clicked and locked.
	/// track1–track9 pick tracks 1–9 forward, and track10–track18 pick the same tracks in reverse,
	/// so button N+9 shares button N's textures and name.
	/// </summary>
	public UnityEngine.GameObject track1;
	public UnityEngine.GameObject track2;
	public UnityEngine.GameObject track3;
	public UnityEngine.GameObject track4;
	public UnityEngine.GameObject track5;
	public UnityEngine.GameObject track6;
	public UnityEngine.GameObject track7;
	public UnityEngine.GameObject track8;
	public UnityEngine.GameObject track9;
	public UnityEngine.GameObject track10;
	public UnityEngine.GameObject track11;
	public UnityEngine.GameObject track12;
	public UnityEngine.GameObject track13;
	public UnityEngine.GameObject track14;
	public UnityEngine.GameObject track15;
	public UnityEngine.GameObject track16;
	public UnityEngine.GameObject track17;
	public UnityEngine.GameObject track18;
	
	/// <summary>
	/// Preview pictures put on renderworld's material, one per track. The reverse buttons reuse the
	/// forward track's picture and mirror it through the x scale instead.
	/// </summary>
	public UnityEngine.Texture tex1;
	public UnityEngine.Texture tex2;
	public UnityEngine.Texture tex3;
	public UnityEngine.Texture tex4;
	public UnityEngine.Texture tex5;
	public UnityEngine.Texture tex6;
	public UnityEngine.Texture tex7;
	public UnityEngine.Texture tex8;
	public UnityEngine.Texture tex9;
	
	/// <summary>
	/// Path images put on trackpath's material. They are indexed like tex1–tex9 and are also shared
	/// by forward and reverse.
	/// </summary>
	public UnityEngine.Texture pathtex1;
	public UnityEngine.Texture pathtex2;
	public UnityEngine.Texture pathtex3;
	public UnityEngine.Texture pathtex4;
	public UnityEngine.Texture pathtex5;
	public UnityEngine.Texture pathtex6;
	public UnityEngine.Texture pathtex7;
	public UnityEngine.Texture pathtex8;
	public UnityEngine.Texture pathtex9;
	
	/// <summary>
	/// Displays rewritten by the hover blocks. renderworld gets the preview, trackname and
	/// trackstats get text, and trackpath shows the path but is hidden for locked tracks.
	/// </summary>
	public UnityEngine.GameObject renderworld;
	public UnityEngine.GameObject trackname;
	public UnityEngine.GameObject trackstats;
	public UnityEngine.GameObject trackpath;
	/// <summary>
	/// ButtonGroups whose actived values gate this panel. eventSel is set to 1 after a click, and
	/// eventSel at 3 suspends input here. trackSel at 2 plays the choose sound, and trackSel at 3
	/// allows cancel.
	/// </summary>
	public UnityEngine.GameObject eventSel;
	public UnityEngine.GameObject trackSel;
	/// <summary>
	/// Shows what unlocks a hovered locked track. It is emptied for an unlocked one so no stale
	/// hint stays on screen.
	/// </summary>
	public UnityEngine.GameObject unlockhelp;
	
	/// <summary>
	/// Outputs of UpdateLevs for the hovered track, reset to zero on each call. wins counts saved
	/// first places, and tries counts events that have a saved time.
	/// </summary>
	public int wins;
	public int tries;
	
	public UnityEngine.Vector3 startPos;
	/// <summary>
	/// Panel step: 0 parked, 1 start slide-in, 2 sliding in, 3 resting and interactive, 4 start
	/// slide-out, 5 sliding out, 6 parked after leaving. Update tests it by ranges, so the numeric
	/// order of these steps matters.
	/// </summary>
	public int actived;
	
	/// <summary>
	/// Slide rate in world units per second. Each slide covers 40 units, so at 100 a slide takes
	/// about 0.4 seconds.
	/// </summary>
	public int speed = 100;
	/// <summary>
	/// Guard so the choose sound plays once. Nothing in this class resets it.
	/// </summary>
	public int justonce;
	/// <summary>
	/// Size of renderworld's x scale. Forward tracks use it as is, and reverse tracks negate it to
	/// mirror the preview.
	/// </summary>
	public float renderworldscale = 1.824999f;
	
	/// <summary>
	/// Set to 1 when the hovered track's marathon first place is saved. It adds the MARATHON
	/// COMPLETE line to the stats.
	/// </summary>
	public int triesm;
	
	/// <summary>
	/// Records the editor-placed position first, as the rest point both slides move toward, and
	/// only then parks the panel at x = 10000 if it starts at step 0. Swapping the two steps would
	/// make startPos the parked spot.
	/// </summary>
	public virtual void  Start (){
		startPos = transform.position;
		if(actived == 0)
		{
			// Only x moves; y and z keep their placed values, so the slides later stay on one
			// horizontal line.
			int x = 10000;
			Vector3 v3 = this.transform.position;
			v3.x = x;
			this.transform.position = v3;
		}
	}
	
	
	
	/// <summary>
	/// Step 1 jumps the panel 40 units right of its rest point and drops into step 2 in the same
	/// call. Step 2 then moves it left by speed × deltaTime each frame. Example: with startPos.x 0,
	/// speed 100 and deltaTime 0.02, the panel moves 2 units a frame, so about 20 frames bring x
	/// from 40 to 0. Once x is no longer right of startPos, it snaps there exactly, which removes
	/// any overshoot, and step 3 begins.
	/// </summary>
	public virtual void  transitionOn (){
		if(actived == 1)
		{
			float x = startPos.x + 40;
			Vector3 v3 = this.transform.position;
			v3.x = x;
			this.transform.position = v3;
			
			actived = 2;
		}
		if(actived == 2)
		{
			if(transform.position.x > startPos.x)
			{
				float x = transform.position.x - Time.deltaTime * speed;
				Vector3 v3 = this.transform.position;
				v3.x = x;
				this.transform.position = v3;
			}
			else
			{
				float x = startPos.x;
				Vector3 v3 = this.transform.position;
				v3.x = x;
				this.transform.position = v3;
				actived = 3;
			}
		}
	}
	
	/// <summary>
	/// Steps 4–6 run the opposite way to transitionOn. Step 4 snaps the panel to its rest point,
	/// and step 5 slides it left until x reaches startPos.x - 40. The panel then moves to x = 10000
	/// at step 6. Update stops calling this at 6, so the panel stays parked until actived is
	/// changed again.
	/// </summary>
	public virtual void  transitionOff (){
		if(actived == 4)
		{
			float x = startPos.x;
			Vector3 v3 = this.transform.position;
			v3.x = x;
			this.transform.position = v3;
			
			actived = 5;
		}
		if(actived == 5)
		{
			// Example: with startPos.x 5, sliding continues while x is above -35 and ends on the
			// first frame at or below it.
			if(transform.position.x > startPos.x - 40)
			{
				float x = transform.position.x - Time.deltaTime * speed;
				Vector3 v3 = this.transform.position;
				v3.x = x;
				this.transform.position = v3;
			}
			else
			{
				float x = startPos.x;
				Vector3 v3 = this.transform.position;
				v3.x = x;
				this.transform.position = v3;
				
				actived = 6;
				
				// This is the same far-off x that Start uses for parking, and it is the position
				// left in place after step 6.
				int parkX = 10000;
				Vector3 parkPos = this.transform.position;
				parkPos.x = parkX;
				this.transform.position = parkPos;
			}
		}
	}
	
	/// <summary>
	/// Tallies saved results for button i across five event types. Buttons above 9 are reverse runs
	/// of track i - 9, so i = 12 reads keys such as "posracereverse3" and "timeracereverse3". A
	/// missing key reads as "0", which counts as neither a win nor a try.
	/// </summary>
	public virtual void  UpdateLevs (int i){
		wins = 0;
		tries = 0;
		triesm = 0;
		
		int lev = 0;
		
		// Types 1–5 map to race, elim, marathon, survival and time. Type 1 keeps the race default
		// because none of the checks below match it.
		for(int type=1;type<=5;type++)
		{
			String sType = "race";
			
			if(type == 2)
				sType = "elim";
			
			if(type == 3)
				sType = "marathon";
			
			if(type == 4)
				sType = "survival";
			
			if(type == 5)
				sType = "time";
			
			String dir = "forward";
			// lev is reset from i on every pass, so the subtraction of 9 below happens once per
			// type rather than adding up across passes.
			lev = i;
			
			if(i > 9)
				dir = "reverse";
			
			if(i > 9)
				lev -= 9;
			
			// Only a saved position of exactly "1" is a win; any other string, such as "2", is
			// not.
			String savedPos = PlayerPrefs.GetString("pos"+sType+dir+lev,"0");
			String time = PlayerPrefs.GetString("time"+sType+dir+lev,"0");
			
			if(savedPos == "1")
				wins++;
			
			// Any saved time other than "0" marks the event as tried, whatever its position.
			if(time != "0")
				tries++;
			
			// This key names marathon directly and does not change with type, so every pass makes
			// the same check and gets the same result.
			if(PlayerPrefs.GetString("posmarathon"+dir+lev,"0") == "1")
				triesm = 1;
		}
	}
	
	/// <summary>
	/// Runs every frame. It copies labels to their shadows, plays the choose sound and advances any
	/// slide. Only at step 3, with the event menu not at 3, does it set the player label, handle
	/// cancel and run the eighteen hover blocks.
	/// </summary>
	public virtual void  Update (){
		// Shadow labels copy their main label every frame, so text set on lbl_eventname or
		// lbl_eventstats from anywhere shows on both.
		GameObject.Find("lbl_eventnameShad").GetComponent<TextMesh>().text = GameObject.Find("lbl_eventname").GetComponent<TextMesh>().text;
		GameObject.Find("lbl_eventstatsShad").GetComponent<TextMesh>().text = GameObject.Find("lbl_eventstats").GetComponent<TextMesh>().text;
		// Plays on the first frame trackSel's group is at 2. justonce then blocks replays, even if
		// the group comes back to 2 later.
		if(trackSel.GetComponent<ButtonGroup>().actived == 2 && justonce == 0)
		{
			GameObject.Find("snd_choose1").audio.Play();
			justonce++;
		}
		// Steps 0–2 go through transitionOn, which does nothing at 0. Steps 4 and 5 go through
		// transitionOff, and steps 3 and 6 move nothing.
		if(actived < 3)
			transitionOn();
		if(actived >= 4 && actived < 6)
			transitionOff();
		// Nothing below runs while the panel is sliding or parked, so hover and click are ignored
		// until it has settled.
		if(actived != 3)
			return;
		
		// While the event-select group is at 3, this panel leaves the shared labels and the
		// Globals selection alone.
		if(eventSel.GetComponent<ButtonGroup>().actived==3)
			return;
		
		// Globals.players counts from zero, so 0 means one player. With 0, the isvr flag picks
		// between the two one-player labels, and values above 3 leave the label unchanged.
		if(Globals.players == 0 && Globals.isvr == 0)
			GameObject.Find("lbl_pname").GetComponent<TextMesh>().text = "ONE PLAYER";
		if(Globals.players == 1)
			GameObject.Find("lbl_pname").GetComponent<TextMesh>().text = "TWO PLAYERS";
		if(Globals.players == 2)
			GameObject.Find("lbl_pname").GetComponent<TextMesh>().text = "THREE PLAYERS";
		if(Globals.players == 3)
			GameObject.Find("lbl_pname").GetComponent<TextMesh>().text = "FOUR PLAYERS";
		
		if(Globals.players == 0 && Globals.isvr == 1)
			GameObject.Find("lbl_pname").GetComponent<TextMesh>().text = "ONE PLAYER (VR MODE)";
		
		// GetButton is true on every frame the button is held. Setting actived to 4 makes the next
		// frame return early, though, so one press runs cancel only once.
		if(Input.GetButton("MenuCancel")&&trackSel.GetComponent<ButtonGroup>().actived == 3)
		{
			// Hands control back to the main menu. trackSel's group goes to 4, this panel goes to
			// step 4 so it slides out from the next frame, and mainMenu goes to 1.
			GameObject.Find("trackSel").GetComponent<ButtonGroup>().actived = 4;
			actived = 4;
			GameObject.Find("mainMenu").GetComponent<ButtonGroup>().actived = 1;
			
			GameObject.Find("snd_cancel").audio.Play();
		}
		
		// Every hover block rewrites the same shared displays. If more than one button reports
		// hovered in a frame, the last block in order decides what shows and, on a click, which
		// track is chosen.
		if(track1.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex1);
			trackname.GetComponent<TextMesh>().text = Globals.track1name + " FORWARD";
			
			UpdateLevs(1);
			
			// The tried and won counts come from the UpdateLevs call just above, so that call must
			// stay before this text is built.
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			// triesm is set by the same UpdateLevs call, so this line appears only when a marathon
			// first place is saved for this track and direction.
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex1);
			
			// Forward buttons set a positive x scale. This matters because the previously hovered
			// button may have been a reverse one that left the scale negative.
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			// A click is acted on only while the button is also hovered. Clearing "clicked" keeps
			// the selection from repeating every frame. A locked button never sets "clicked".
			if(track1.GetComponent<Button>().clicked == 1)
			{
				// The event menu is opened and the chosen track is stored. Globals.lev holds the
				// track number 1–9 and Globals.direction holds forward or reverse.
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track1.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 1;
				Globals.direction = "forward";
			}
			
			// Checked on every hovered frame, after the click branch, so the lock display follows
			// the current locked flag. For track1, the name is replaced and the hint says the
			// track should never be locked.
			if(track1.GetComponent<Button>().locked == 1)
			{
				trackpath.renderer.enabled = false;
				trackname.GetComponent<TextMesh>().text = "WTF";
				unlockhelp.GetComponent<TextMesh>().text = "THIS TRACK SHOULD\nNEVER BE LOCKED";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// Track 2 follows track1's pattern with its own data. Its lock hint asks for a track1
		// forward race win, as do the hints for tracks 3, 10, 11 and 12.
		if(track2.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex2);
			trackname.GetComponent<TextMesh>().text = Globals.track2name + " FORWARD";
			
			UpdateLevs(2);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex2);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track2.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track2.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 2;
				Globals.direction = "forward";
			}
			
			if(track2.GetComponent<Button>().locked == 1)
			{
				// TRACK LOCKED overwrites the name written at the top of the block, so a locked
				// track's real name is never shown.
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN "+Globals.track1name+
					" FORWARD\nRACE TO UNLOCK THIS\nTRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track3.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex3);
			trackname.GetComponent<TextMesh>().text = Globals.track3name + " FORWARD";
			
			UpdateLevs(3);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex3);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track3.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track3.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 3;
				Globals.direction = "forward";
			}
			
			if(track3.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN "+Globals.track1name+
					" FORWARD\nRACE TO UNLOCK THIS\nTRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// Tracks 4–6, forward and reverse, show a three-marathon hint when locked. The hint is
		// text only; whether a button is locked comes from its Button component.
		if(track4.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex4);
			trackname.GetComponent<TextMesh>().text = Globals.track4name + " FORWARD";
			
			UpdateLevs(4);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex4);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track4.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track4.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 4;
				Globals.direction = "forward";
			}
			
			if(track4.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN THREE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track5.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex5);
			trackname.GetComponent<TextMesh>().text = Globals.track5name + " FORWARD";
			
			UpdateLevs(5);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex5);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track5.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track5.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 5;
				Globals.direction = "forward";
			}
			
			if(track5.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN THREE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track6.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex6);
			trackname.GetComponent<TextMesh>().text = Globals.track6name + " FORWARD";
			
			UpdateLevs(6);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex6);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track6.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track6.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 6;
				Globals.direction = "forward";
			}
			
			if(track6.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN THREE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// Tracks 7–9, forward and reverse, show a nine-marathon hint when locked.
		if(track7.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex7);
			trackname.GetComponent<TextMesh>().text = Globals.track7name + " FORWARD";
			
			UpdateLevs(7);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex7);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track7.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track7.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 7;
				Globals.direction = "forward";
			}
			
			if(track7.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN NINE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track8.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex8);
			trackname.GetComponent<TextMesh>().text = Globals.track8name + " FORWARD";
			
			UpdateLevs(8);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex8);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track8.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track8.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 8;
				Globals.direction = "forward";
			}
			
			if(track8.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN NINE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// This is the last forward block. It stores lev 9 forward, and track18 is its reverse
		// twin.
		if(track9.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex9);
			trackname.GetComponent<TextMesh>().text = Globals.track9name + " FORWARD";
			
			UpdateLevs(9);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex9);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track9.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track9.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 9;
				Globals.direction = "forward";
			}
			
			if(track9.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN NINE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// Reverse blocks start here. Button 10 shows track 1's picture, name and path, and
		// UpdateLevs(10) reads the reverse keys for level 1.
		if(track10.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex1);
			trackname.GetComponent<TextMesh>().text = Globals.track1name + " REVERSE";
			
			UpdateLevs(10);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex1);
			
			Vector3 scale = renderworld.transform.localScale;
			// Negating the x scale mirrors track 1's preview for the reverse run instead of using
			// a separate texture.
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track10.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track10.GetComponent<Button>().clicked = 0;
				
				// Globals.lev gets the base track number, not the button index, so button 10
				// becomes lev 1 with direction reverse.
				Globals.lev = 1;
				Globals.direction = "reverse";
			}
			
			if(track10.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN "+Globals.track1name+
					" FORWARD\nRACE TO UNLOCK THIS\nTRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track11.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex2);
			trackname.GetComponent<TextMesh>().text = Globals.track2name + " REVERSE";
			
			UpdateLevs(11);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex2);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track11.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track11.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 2;
				Globals.direction = "reverse";
			}
			
			if(track11.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN "+Globals.track1name+
					" FORWARD\nRACE TO UNLOCK THIS\nTRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track12.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex3);
			trackname.GetComponent<TextMesh>().text = Globals.track3name + " REVERSE";
			
			UpdateLevs(12);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex3);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track12.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track12.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 3;
				Globals.direction = "reverse";
			}
			
			if(track12.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN "+Globals.track1name+
					" FORWARD\nRACE TO UNLOCK THIS\nTRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// Reverse of track 4. UpdateLevs(13) reads the reverse keys for level 4, and a click
		// stores lev 4 reverse.
		if(track13.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex4);
			trackname.GetComponent<TextMesh>().text = Globals.track4name + " REVERSE";
			
			UpdateLevs(13);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex4);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track13.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track13.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 4;
				Globals.direction = "reverse";
			}
			
			if(track13.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN THREE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track14.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex5);
			trackname.GetComponent<TextMesh>().text = Globals.track5name + " REVERSE";
			
			UpdateLevs(14);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex5);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track14.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track14.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 5;
				Globals.direction = "reverse";
			}
			
			if(track14.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN THREE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track15.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex6);
			trackname.GetComponent<TextMesh>().text = Globals.track6name + " REVERSE";
			
			UpdateLevs(15);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex6);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track15.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track15.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 6;
				Globals.direction = "reverse";
			}
			
			if(track15.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN THREE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		// Reverse of track 7. It uses the nine-marathon hint, like its forward twin.
		if(track16.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex7);
			trackname.GetComponent<TextMesh>().text = Globals.track7name + " REVERSE";
			
			UpdateLevs(16);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex7);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track16.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track16.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 7;
				Globals.direction = "reverse";
			}
			
			if(track16.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN NINE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track17.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex8);
			trackname.GetComponent<TextMesh>().text = Globals.track8name + " REVERSE";
			
			UpdateLevs(17);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex8);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track17.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track17.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 8;
				Globals.direction = "reverse";
			}
			
			if(track17.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN NINE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
		
		if(track18.GetComponent<Button>().hovered == 1)
		{
			renderworld.renderer.material.SetTexture("_MainTex",tex9);
			trackname.GetComponent<TextMesh>().text = Globals.track9name + " REVERSE";
			
			UpdateLevs(18);
			
			trackstats.GetComponent<TextMesh>().text =
				"EVENTS TRIED: "+tries+"/5\nEVENTS WON: "+wins+"/4";
			if(triesm == 1)
				 trackstats.GetComponent<TextMesh>().text += "\nMARATHON COMPLETE";
			
			trackpath.renderer.material.SetTexture("_MainTex",pathtex9);
			
			Vector3 scale = renderworld.transform.localScale;
			scale.x = -renderworldscale;
			renderworld.transform.localScale = scale;
			
			if(track18.GetComponent<Button>().clicked == 1)
			{
				eventSel.GetComponent<ButtonGroup>().actived = 1;
				
					track18.GetComponent<Button>().clicked = 0;
				
				Globals.lev = 9;
				// Nothing in this class clears Globals.lev or Globals.direction, so they keep the
				// last clicked track until another click.
				Globals.direction = "reverse";
			}
			
			// The lock check runs after the click branch here too, so the lock display is
			// refreshed on the same frame a click is handled.
			if(track18.GetComponent<Button>().locked == 1)
			{
				trackname.GetComponent<TextMesh>().text = "TRACK LOCKED";
				trackpath.renderer.enabled = false;
				unlockhelp.GetComponent<TextMesh>().text =
					"WIN NINE MARATHONS\nTO UNLOCK THIS TRACK";
			}
			else
			{
				unlockhelp.GetComponent<TextMesh>().text = "";
				trackpath.renderer.enabled = true;
			}
		}
	}
	
	
}
