/// <summary>
/// Holds game-wide state as static fields, so every scene and script reads and writes the same
/// values without needing a reference to an instance. Most fields are plain settings with defaults,
/// and the lvl_ fields give scene indices by name. The JumpTo methods rewrite the saved PlayerPrefs
/// progress keys to fixed sets, TestForVR loads the saved VR flag into isvr, and ToggleSound
/// applies soundoff to the audio sources loaded at that moment. Static fields are not stored by
/// Unity's serializer and reset only when the program restarts, not on scene loads.
/// </summary>
[System.Serializable()]public class Globals : UnityEngine.MonoBehaviour{	
	[System.NonSerialized()]	
	public static int istrailer;	

	[System.NonSerialized()]	
	public static int ismobile;
    [System.NonSerialized()]
    public static int upgrades;
    
    [System.NonSerialized()]
    public static int soundoff;

	[System.NonSerialized()]	
	public static int lapmsg = -1;	

	[System.NonSerialized()]	
	public static int collisionmsgA = -1;	

	[System.NonSerialized()]	
	public static int collisionmsgB = -1;	

	[System.NonSerialized()]	
	public static int collisionmsgDIR = -1;

    /// <summary>
    /// Defaults to "race". The saved progress keys written below use the words race, elim and
    /// marathon in the same position.
    /// </summary>
    [System.NonSerialized()]
    public static string mode = "race";	

	/// <summary>
	/// Defaults to "forward". The saved keys written below use forward and reverse in this
	/// position.
	/// </summary>
	[System.NonSerialized()]	
	public static string direction = "forward";	

	/// <summary>
	/// Defaults to 1, the same value as lvl_track1.
	/// </summary>
	[System.NonSerialized()]	
	public static int lev = 1;

    [System.NonSerialized()]
    public static int players;

    [System.NonSerialized()]
    public static float modweight = 1;

    [System.NonSerialized()]
    public static float modaccel = 1;

    [System.NonSerialized()]
    public static float modsteering = 1;
    
    [System.NonSerialized()]
    public static float modtopspeed = 0.7f;

    [System.NonSerialized()]
    public static string player0name;

    [System.NonSerialized()]
    public static string player1name;

    [System.NonSerialized()]
    public static string player2name;

    [System.NonSerialized()]
    public static string player3name;

    [System.NonSerialized()]
    public static string cpu1name = "CPU-PLAYER1";

	[System.NonSerialized()]	
	public static string cpu2name = "CPU-PLAYER2";

	[System.NonSerialized()]	
	public static string cpu3name = "CPU-PLAYER3";

	[System.NonSerialized()]	
	public static string cpu4name = "CPU-PLAYER4";

	[System.NonSerialized()]	
	public static string cpu5name = "CPU-PLAYER5";

	[System.NonSerialized()]	
	public static string cpu6name = "CPU-PLAYER6";

	[System.NonSerialized()]	
	public static string cpu7name = "CPU-PLAYER7";

	[System.NonSerialized()]	
	public static string cpu8name = "CPU-PLAYER8";

	[System.NonSerialized()]
    public static string cpu9name = "CPU-PLAYER9";

    [System.NonSerialized()]
    public static int isvr;

    /// <summary>
    /// Scene indices by name. Tracks one to nine use indices 1 to 9, so a track number and its
    /// scene index are the same value, and the other scenes use 10 to 24.
    /// </summary>
    [System.NonSerialized()]
    public static int lvl_attractloop = 13;

    [System.NonSerialized()]
    public static int lvl_title = 10;

    [System.NonSerialized()]
    public static int lvl_carsel = 12;

    [System.NonSerialized()]
    public static int lvl_credits = 11;

    [System.NonSerialized()]
    public static int lvl_tutorial = 14;

    [System.NonSerialized()]
    public static int lvl_quicktutorial = 15;

    [System.NonSerialized()]
    public static int lvl_track1 = 1;

    [System.NonSerialized()]
    public static int lvl_track2 = 2;

    [System.NonSerialized()]
    public static int lvl_track3 = 3;

    [System.NonSerialized()]
    public static int lvl_track4 = 4;

    [System.NonSerialized()]
    public static int lvl_track5 = 5;

    [System.NonSerialized()]
    public static int lvl_track6 = 6;

    [System.NonSerialized()]
    public static int lvl_track7 = 7;

    [System.NonSerialized()]
    public static int lvl_track8 = 8;

    [System.NonSerialized()]
    public static int lvl_track9 = 9;

    [System.NonSerialized()]
    public static int lvl_ctrls = 16;

    [System.NonSerialized()]
    public static int lvl_unlock01 = 17;

    [System.NonSerialized()]
    public static int lvl_unlock02 = 18;

    [System.NonSerialized()]
    public static int lvl_unlock03 = 19;

    [System.NonSerialized()]
    public static int lvl_ending = 20;

    /// <summary>
    /// VR scenes have their own indices, 21 to 24, separate from the non-VR scenes at 13, 20, 18
    /// and 19.
    /// </summary>
    [System.NonSerialized()]
    public static int lvl_attractloopVR = 21;

    [System.NonSerialized()]
    public static int lvl_endingVR = 22;

    [System.NonSerialized()]
    public static int lvl_unlock02VR = 23;

    [System.NonSerialized()]
    public static int lvl_unlock03VR = 24;

    /// <summary>
    /// Static initializers run in the order they are written, so lvl_title is already 10 here. If
    /// this field were moved above lvl_title, it would read 0 instead.
    /// </summary>
    [System.NonSerialized()]
    public static int nextlev = lvl_title;

    [System.NonSerialized()]
    public static int firstTime = 1;

    [System.NonSerialized()]
    public static string prevunlock = string.Empty;

    [System.NonSerialized()]
    public static string prevunlocklev = string.Empty;

    [System.NonSerialized()]
    public static string prevunlockdirection = string.Empty;

    /// <summary>
    /// Starts at 1 on every launch, because static fields are not loaded from PlayerPrefs here.
    /// </summary>
    [System.NonSerialized()]
    public static int unlocked = 1;

    [System.NonSerialized()]
    public static bool juststarted = true;

    [System.NonSerialized()]
    public static int progress;

    [System.NonSerialized()]
    public static int marathonwins;

    [System.NonSerialized()]
    public static string track1name = "NEON CITY";

    [System.NonSerialized()]
    public static string track2name = "SANDBOX";

    [System.NonSerialized()]
    public static string track3name = "MEGATROPOLIS";

    [System.NonSerialized()]
    public static string track4name = "FOREST";

    [System.NonSerialized()]
    public static string track5name = "SNOWBLIND";

    [System.NonSerialized()]
    public static string track6name = "INFERNO";

    [System.NonSerialized()]
    public static string track7name = "ATLANTIS";

    [System.NonSerialized()]
    public static string track8name = "CIRCUIT TRACK";

    [System.NonSerialized()]
    public static string track9name = "SPACE DIVE"; 

    public virtual void Start ()
	{
	}

	/// <summary>
	/// Only this method sets isvr from storage, so isvr stays 0 until it is called. A missing key
	/// gives the default "0", which parses to 0.
	/// </summary>
	public static void TestForVR (){
		// The flag is saved as a string and parsed back, the same string-for-number style the
		// JumpTo methods use when they write "1" and the upgrade counts.
		isvr = UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.PlayerPrefs.GetString("isvr", "0"));
	}

	/// <summary>
	/// Replaces all saved progress with a fixed starting point. Each pos key is a prefix, a mode
	/// word, a direction and a track number from 1 to 9, and every one is set to "1". After the
	/// wipe only the keys listed here exist.
	/// </summary>
	public static void JumpToEp1GP (){
		// DeleteAll must come before the writes, or it would erase them. It also removes every
		// other key, including "isvr", so a later TestForVR call reads the default and sets isvr
		// to 0.
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.PlayerPrefs.SetString("FirstTime","0");
		UnityEngine.PlayerPrefs.SetString("posraceforward1","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward1","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward1","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse2","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse2","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse2","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward3","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward3","1");
		// The three jump methods store larger upgrade counts in turn: 5 here, 17 in JumpToEp2GP
		// and 35 in JumpToEp3GP.
		UnityEngine.PlayerPrefs.SetString("upgrades0","5");
	}

	/// <summary>
	/// Works the same way as JumpToEp1GP, with pos keys set for forward tracks 1 to 6 and reverse
	/// tracks 1 to 3.
	/// </summary>
	public static void JumpToEp2GP (){
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.PlayerPrefs.SetString("FirstTime","0");
		UnityEngine.PlayerPrefs.SetString("posraceforward1","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward1","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward1","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward2","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward2","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward2","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward3","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward3","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward3","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward4","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward4","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward4","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward5","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward5","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward5","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward6","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward6","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse1","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse1","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse1","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse2","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse2","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse2","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse3","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse3","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse3","1");
		UnityEngine.PlayerPrefs.SetString("upgrades0","17");
	}

	/// <summary>
	/// Works the same way, with pos keys set for forward and reverse tracks up to 9.
	/// </summary>
	public static void JumpToEp3GP (){
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.PlayerPrefs.SetString("FirstTime","0");
		UnityEngine.PlayerPrefs.SetString("posraceforward1","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward1","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward1","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward2","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward2","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward2","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward3","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward3","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward3","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward4","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward4","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward4","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward5","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward5","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward5","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward6","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward6","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward6","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward7","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward7","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward7","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward8","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward8","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward8","1");
		UnityEngine.PlayerPrefs.SetString("posraceforward9","1");
		UnityEngine.PlayerPrefs.SetString("poselimforward9","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonforward9","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse1","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse1","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse1","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse2","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse2","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse2","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse3","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse3","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse3","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse4","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse4","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse4","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse5","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse5","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse5","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse6","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse6","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse6","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse7","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse7","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse7","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse8","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse8","1");
		UnityEngine.PlayerPrefs.SetString("posmarathonreverse8","1");
		UnityEngine.PlayerPrefs.SetString("posracereverse9","1");
		UnityEngine.PlayerPrefs.SetString("poselimreverse9","1");
		UnityEngine.PlayerPrefs.SetString("upgrades0","35");
	}

    /// <summary>
    /// Set soundoff first, then call this. It changes only the sources found at that moment, so
    /// sources created or loaded later keep their own mute setting.
    /// </summary>
    public static void ToggleSound() {
        // FindObjectsOfType returns only active loaded objects, so sources on inactive objects are
        // skipped.
        UnityEngine.AudioSource[] audios = ((UnityEngine.AudioSource[])(UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.AudioSource))));
        for (int i = 0; i < audios.Length; i++)
        {
            // The two separate checks mean 1 mutes, 0 unmutes, and any other value of soundoff
            // leaves each source's mute unchanged.
            if (soundoff == 1) {
                audios[i].mute = true;
            }
            if (soundoff == 0)
            {
                audios[i].mute = false;
            }
        }                  
    }
}
