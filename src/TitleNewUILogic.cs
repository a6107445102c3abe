/*
 * Runs the title scene: it picks the VR or flat cameras, makes the fade overlay opaque, loads car
 * settings from save slot 0 into Globals and copies them to slots 1–3, then locks every track
 * button and unlocks groups from saved results (a forward race-1 win, then 3 and 9 marathon wins).
 * When a Globals unlock marker matches a milestone, Start either loads a cutscene level and
 * returns, or writes the unlock labels, toggling Globals.unlocked between visits. It then sets the
 * objective text and starts the music. Update runs the fade state in fader: it fades the overlay
 * in after Start, and when fader is 2 it fades out and loads nextlevel.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

#pragma warning disable 1591

[Serializable]
public class TitleNewUILogic : MonoBehaviour {
    /// <summary>
    /// Object whose GUITexture alpha serves as the fade overlay; Start sets it to 1 and Update
    /// ramps it down or up.
    /// </summary>
    public GameObject fade;
    /// <summary>
    /// Fade state read by Update: 0 fades the overlay out to transparent, then becomes 1 (idle); 2
    /// fades to opaque and then loads nextlevel. Within this class only Update changes it, and only
    /// from 0 to 1.
    /// </summary>
    public int fader;
    /// <summary>
    /// Level index loaded when the fade to opaque completes; when it equals Globals.lvl_carsel the
    /// music is neither faded nor destroyed.
    /// </summary>
    public int nextlevel;

    public virtual void Start() {
        // Globals.isvr of 1 renders through the left/right camera pair and disables the single
        // camera; any other value does the reverse.
        if (Globals.isvr == 1) {
            GameObject.Find("cam").camera.enabled = false;
            GameObject.Find("CameraLeft").camera.enabled = true;
            GameObject.Find("CameraRight").camera.enabled = true;
        } else {
            GameObject.Find("cam").camera.enabled = true;
            GameObject.Find("CameraLeft").camera.enabled = false;
            GameObject.Find("CameraRight").camera.enabled = false;
        }
        // Starting fully opaque lets Update's fader-0 branch reveal the menu by fading the overlay
        // out.
        int alpha = 1;
        Color fadeColor = fade.guiTexture.color;
        fadeColor.a = alpha;
        fade.guiTexture.color = fadeColor;
        // Preferences are stored as strings and parsed here; the second GetString argument is the
        // value used when a key was never saved.
        Globals.firstTime = UnityBuiltins.parseInt(PlayerPrefs.GetString("FirstTime", "1"));
        Globals.upgrades = UnityBuiltins.parseInt(PlayerPrefs.GetString("upgrades0", "0"));
        Globals.modaccel = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modaccel0", "1"));
        Globals.modtopspeed = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modtopspeed0", "0.5"));
        Globals.modsteering = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modsteering0", "0.7"));
        Globals.modweight = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modweight0", "1"));
        // Every title load overwrites slots 1 to 3 with slot 0's values; op_Addition("upgrades",
        // 1) builds the key "upgrades1", and op_Addition(string.Empty, value) turns the number
        // back into a string.
        for (int slot = 1; slot <= 3; ++slot) {
            PlayerPrefs.SetString(RuntimeServices.op_Addition("upgrades", (object)slot), RuntimeServices.op_Addition(string.Empty, (object)Globals.upgrades));
            PlayerPrefs.SetString(RuntimeServices.op_Addition("modsteering", (object)slot), RuntimeServices.op_Addition(string.Empty, (object)Globals.modsteering));
            PlayerPrefs.SetString(RuntimeServices.op_Addition("modweight", (object)slot), RuntimeServices.op_Addition(string.Empty, (object)Globals.modweight));
            PlayerPrefs.SetString(RuntimeServices.op_Addition("modaccel", (object)slot), RuntimeServices.op_Addition(string.Empty, (object)Globals.modaccel));
            PlayerPrefs.SetString(RuntimeServices.op_Addition("modtopspeed", (object)slot), RuntimeServices.op_Addition(string.Empty, (object)Globals.modtopspeed));
        }
        // Only when no unlock marker is pending and this is not the first title visit are the two
        // button groups' actived values set, to 4 and 1.
        if (!((Globals.prevunlock != string.Empty) || Globals.juststarted)) {
            ((ButtonGroup)GameObject.Find("titleScreen").gameObject.GetComponent(typeof(ButtonGroup))).actived = 4;
            ((ButtonGroup)GameObject.Find("mainMenu").GetComponent(typeof(ButtonGroup))).actived = 1;
        }
        // Both unlock labels are reset here, because every later section appends to their current
        // text; a race or marathon marker starts them with the upgrade headline.
        if (GameObject.Find("lbl_unlocks") != null)
            if ((Globals.prevunlock == "race") || (Globals.prevunlock == "marathon")) {
                ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = "NEW UPGRADE UNLOCKED\n";
                ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = "+1 VEHICLE UPGRADE\n";
            } else {
                ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = string.Empty;
                ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = string.Empty;
            }
        ((Button)GameObject.Find("track2").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track3").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track4").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track5").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track6").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track7").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track8").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track9").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track10").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track11").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track12").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track13").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track14").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track15").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track16").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track17").GetComponent(typeof(Button))).locked = 1;
        ((Button)GameObject.Find("track18").GetComponent(typeof(Button))).locked = 1;
        // Tracks 2 to 18 are locked first and then reopened below in groups, so their state always
        // reflects the saved results; text collects the unlock lines.
        string text = default(string);
        // A saved "1" under this key means the first forward race was won, which opens tracks 2,
        // 3, 10, 11, 12 and the multiplayer and VR buttons.
        string savedPos = PlayerPrefs.GetString("posraceforward1", "0");
        if (savedPos == "1") {
            ((Button)GameObject.Find("track2").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track3").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track10").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track11").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track12").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("twoplayer").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("threeplayer").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("fourplayer").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("vrmode").GetComponent(typeof(Button))).locked = 0;
            if (Globals.prevunlock == "race" && (Globals.prevunlockdirection == "FORWARD" && Globals.prevunlocklev == "1")) {
                // Globals.unlocked alternates between visits. When it is 1, the unlock scene is
                // loaded, the flag is cleared and Start returns, so prevunlock is left set. On the
                // next visit the else branch shows the text, clears prevunlock and sets the flag
                // back to 1.
                if (Globals.unlocked == 1) {
                    Globals.unlocked = 0;
                    UnityEngine.Object.Destroy(GameObject.Find("soundMusic"));
                    // This branch sets vSyncCount to 1 before loading the first unlock level.
                    QualitySettings.vSyncCount = 1;
                    Application.LoadLevel(Globals.lvl_unlock01);
                    return;
                } else {
                    // The lines go after the headline set above; e.g. lbl_unlocks becomes "+1
                    // VEHICLE UPGRADE\n", then track2name, track3name, "MULTIPLAYER MODE" and "VR
                    // MODE", each on its own line, and the title gains "NEW TRACKS UNLOCKED".
                    text = string.Empty;
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track2name, string.Empty), "\n"));
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track3name, string.Empty), "\n"));
                    text = RuntimeServices.op_Addition(text, "MULTIPLAYER MODE\nVR MODE\n");
                    ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text, text);
                    ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text, "NEW TRACKS UNLOCKED");
                    Globals.prevunlock = string.Empty;
                    Globals.prevunlocklev = string.Empty;
                    Globals.prevunlockdirection = string.Empty;
                    // Setting the flag back to 1 makes the next milestone load its cutscene first.
                    Globals.unlocked = 1;
                }
            }
        }
        // wins counts saved "1" values under keys such as "posmarathonforward1" through
        // "posmarathonreverse9", nine levels in each direction, so it ranges 0 to 18.
        int wins = 0;
        string direction = default(string);
        for (int level = 1; level <= 9; ++level) {
            direction = "forward";
            savedPos = PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("posmarathon", direction), string.Empty), (object)level), "0");
            if (savedPos == "1")
                wins = wins + 1;
        }
        for (int level = 1; level <= 9; ++level) {
            direction = "reverse";
            savedPos = PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("posmarathon", direction), string.Empty), (object)level), "0");
            if (savedPos == "1")
                wins = wins + 1;
        }
        Globals.marathonwins = wins;
        // All 18 wins plus a marker starting with "marathon" loads the ending level, the VR one if
        // isvr is 1; unlike the unlock branches, Start does not return after this call.
        if ((wins == 18 && Globals.prevunlock.StartsWith("marathon"))) {
            Globals.prevunlock = string.Empty;
            Globals.prevunlocklev = string.Empty;
            if (GameObject.Find("soundMusic") != null)
                UnityEngine.Object.Destroy(GameObject.Find("soundMusic"));
            if (Globals.isvr == 1)
                Application.LoadLevel(Globals.lvl_endingVR);
            else
                Application.LoadLevel(Globals.lvl_ending);
        }
        // Three or more wins open tracks 4–6 and 13–15. The cutscene or label step fires only when
        // the count is exactly 3 and the marker is "marathon", e.g. right after the third win; at
        // 4 wins the tracks stay open without it.
        if (wins >= 3) {
            ((Button)GameObject.Find("track4").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track5").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track6").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track13").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track14").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track15").GetComponent(typeof(Button))).locked = 0;
            if (wins == 3 && Globals.prevunlock == "marathon") {
                if (Globals.unlocked == 1) {
                    Globals.unlocked = 0;
                    UnityEngine.Object.Destroy(GameObject.Find("soundMusic"));
                    if (Globals.isvr == 1)
                        Application.LoadLevel(Globals.lvl_unlock02VR);
                    else
                        Application.LoadLevel(Globals.lvl_unlock02);
                    return;
                } else {
                    // text is appended to rather than reset here, so these names follow whatever
                    // this run has already collected in it.
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track4name, string.Empty), "\n"));
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track5name, string.Empty), "\n"));
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track6name, string.Empty), "\n"));
                    ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text, text);
                    ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text, "NEW TRACKS UNLOCKED");
                    Globals.prevunlock = string.Empty;
                    Globals.prevunlocklev = string.Empty;
                    Globals.prevunlockdirection = string.Empty;
                    Globals.unlocked = 1;
                }
            }
        }
        // Nine or more wins open tracks 7–9 and 16–18, with the same exact-count and
        // Globals.unlocked handling as the three-win milestone.
        if (wins >= 9) {
            ((Button)GameObject.Find("track7").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track8").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track9").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track16").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track17").GetComponent(typeof(Button))).locked = 0;
            ((Button)GameObject.Find("track18").GetComponent(typeof(Button))).locked = 0;
            if (wins == 9 && Globals.prevunlock == "marathon") {
                if (Globals.unlocked == 1) {
                    Globals.unlocked = 0;
                    UnityEngine.Object.Destroy(GameObject.Find("soundMusic"));
                    if (Globals.isvr == 1)
                        Application.LoadLevel(Globals.lvl_unlock03VR);
                    else
                        Application.LoadLevel(Globals.lvl_unlock03);
                    return;
                } else {
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track7name, string.Empty), "\n"));
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track8name, string.Empty), "\n"));
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Globals.track9name, string.Empty), "\n"));
                    ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text, text);
                    ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text, "NEW TRACKS UNLOCKED");
                    Globals.prevunlock = string.Empty;
                    Globals.prevunlocklev = string.Empty;
                    Globals.prevunlockdirection = string.Empty;
                    Globals.unlocked = 1;
                }
            }
        }
        // Maps prevunlocklev "1" to "9" onto track names; any other value leaves trackName empty.
        string trackName = string.Empty;
        if (Globals.prevunlocklev == "1") trackName = Globals.track1name;
        if (Globals.prevunlocklev == "2") trackName = Globals.track2name;
        if (Globals.prevunlocklev == "3") trackName = Globals.track3name;
        if (Globals.prevunlocklev == "4") trackName = Globals.track4name;
        if (Globals.prevunlocklev == "5") trackName = Globals.track5name;
        if (Globals.prevunlocklev == "6") trackName = Globals.track6name;
        if (Globals.prevunlocklev == "7") trackName = Globals.track7name;
        if (Globals.prevunlocklev == "8") trackName = Globals.track8name;
        if (Globals.prevunlocklev == "9") trackName = Globals.track9name;
        // A "race" marker still set at this point lists two new events for that track and
        // direction; e.g. level "4" and direction "REVERSE" add track4name followed by " REVERSE
        // ELIMINATOR", and track4name followed by " REVERSE SURVIVAL".
        if (Globals.prevunlock == "race") {
            text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(trackName, " "), Globals.prevunlockdirection), " ELIMINATOR"), "\n"));
            text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(trackName, " "), Globals.prevunlockdirection), " SURVIVAL"), "\n"));
            ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text, text);
            ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text, "NEW EVENTS UNLOCKED");
            Globals.prevunlock = string.Empty;
            Globals.prevunlocklev = string.Empty;
            Globals.prevunlockdirection = string.Empty;
        }
        // An elimination or survival marker adds a single MARATHON line for the same track and
        // direction.
        if ((Globals.prevunlock == "elim") || (Globals.prevunlock == "survival")) {
            text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(trackName, " "), Globals.prevunlockdirection), " MARATHON"), "\n"));
            ((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocks").GetComponent(typeof(TextMesh))).text, text);
            ((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((TextMesh)GameObject.Find("lbl_unlocktitle").GetComponent(typeof(TextMesh))).text, "NEW EVENTS UNLOCKED");
            Globals.prevunlock = string.Empty;
            Globals.prevunlocklev = string.Empty;
            Globals.prevunlockdirection = string.Empty;
        }
        // With no marathon wins and no first-race win the player is told to win that race;
        // otherwise the goal is the lowest milestone not yet reached.
        savedPos = PlayerPrefs.GetString("posraceforward1", "0");
        if ((Globals.marathonwins == 0 && savedPos != "1")) ((TextMesh)GameObject.Find("lbl_objective").GetComponent(typeof(TextMesh))).text = "WIN THE FIRST RACE\nTO UNLOCK EPISODE 1"; else {
            int remaining = default(int);
            string goal = null;
            // Checks run from the highest threshold down so the lowest unmet one overwrites the
            // others; e.g. 5 wins gives 13 for the ending, then 4 for episode 3, and 3 is already
            // passed, so "WIN 4 MORE MARATHON\nEVENTS TO UNLOCK\nEPISODE 3".
            if (Globals.marathonwins < 18) {
                remaining = 18 - Globals.marathonwins;
                goal = "THE ENDING";
            }
            if (Globals.marathonwins < 9) {
                remaining = 9 - Globals.marathonwins;
                goal = "EPISODE 3";
            }
            if (Globals.marathonwins < 3) {
                remaining = 3 - Globals.marathonwins;
                goal = "EPISODE 2";
            }
            string plural = "S";
            // Exactly one remaining drops the S, e.g. 2 wins gives "WIN 1 MORE MARATHON\nEVENT".
            if (remaining == 1) plural = string.Empty;
            ((TextMesh)GameObject.Find("lbl_objective").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("WIN ", (object)remaining), " MORE MARATHON\nEVENT"), plural), " TO UNLOCK\n"), goal);
            // At 18 wins none of the thresholds apply, so remaining stays 0 and goal null, and the
            // built text is replaced here.
            if (Globals.marathonwins >= 18) ((TextMesh)GameObject.Find("lbl_objective").GetComponent(typeof(TextMesh))).text = "PLAY FOR FUN";
        }
        GameObject.Find("soundMusic").audio.Play();
        // Clearing juststarted lets later visits reach the button-group step above, and clearing
        // the markers limits each unlock message to one title visit.
        Globals.juststarted = false;
        Globals.prevunlock = string.Empty;
        Globals.prevunlocklev = string.Empty;
    }

    public virtual void Update() {
        // Alpha drops by Time.deltaTime each frame, so a fade from 1 to 0 takes about one second.
        if (fader == 0)
            if (!((fade.guiTexture.color.a <= 0))) {
                float alpha = fade.guiTexture.color.a - Time.deltaTime;
                Color fadeColor = fade.guiTexture.color;
                fadeColor.a = alpha;
                fade.guiTexture.color = fadeColor;
            }
        // This check follows the decrement in the same frame, so the frame that takes alpha to
        // zero or below also clamps it to 0 and moves to the idle state 1.
        if (fader == 0)
            if (!((fade.guiTexture.color.a > 0))) {
                int alpha = 0;
                Color fadeColor = fade.guiTexture.color;
                fadeColor.a = alpha;
                fade.guiTexture.color = fadeColor;
                fader = 1;
            }
        if (fader == 2)
            if (!((fade.guiTexture.color.a >= 1))) {
                // Fading out also lowers the music volume by the same per-frame amount, unless the
                // next level is car select.
                float alpha = fade.guiTexture.color.a + Time.deltaTime;
                Color fadeColor = fade.guiTexture.color;
                fadeColor.a = alpha;
                fade.guiTexture.color = fadeColor;
                if (nextlevel != Globals.lvl_carsel)
                    GameObject.Find("soundMusic").audio.volume = GameObject.Find("soundMusic").audio.volume - Time.deltaTime;
            }
        // Once alpha reaches 1 it is clamped, the music is destroyed unless going to car select,
        // the loading text is shown, the background movie is stopped and nextlevel is loaded.
        if (fader == 2)
            if (!((fade.guiTexture.color.a < 1))) {
                int alpha = 1;
                Color fadeColor = fade.guiTexture.color;
                fadeColor.a = alpha;
                fade.guiTexture.color = fadeColor;
                if (nextlevel != Globals.lvl_carsel)
                    UnityEngine.Object.Destroy(GameObject.Find("soundMusic"));
                GameObject.Find("loadingscreen").guiText.enabled = true;
                ((PlayMovie)GameObject.Find("BG").GetComponent(typeof(PlayMovie))).movie.Stop();
                Application.LoadLevel(nextlevel);
            }
    }

    public virtual void Main() {
    }
}
