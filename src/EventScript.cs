using UnityEngine;

public class EventScript : MonoBehaviour
{
	public GameObject race;
	public GameObject elim;
	public GameObject marathon;
	public GameObject survival;
	public GameObject time;
	
	void Start() 
	{

	}
	
	void Update() 
	{
		if (gameObject.GetComponent<ButtonGroup>().actived > 5) {return;}
		
		// MapScript sets Globals.lev and Globals.direction before starting this group. Eliminator and
		// survival open once that race is won, marathon once its eliminator or survival is.
		string track = Globals.direction + Globals.lev;
		int racewon = PlayerPrefs.GetString("posrace" + track, "0") == "1" ? 1 : 0;
		int elimwon = PlayerPrefs.GetString("poselim" + track, "0") == "1" || PlayerPrefs.GetString("possurvival" + track, "0") == "1" ? 1 : 0;
		race.GetComponent<Button>().locked = 0;
		time.GetComponent<Button>().locked = 0;
		elim.GetComponent<Button>().locked = 1 - racewon;
		survival.GetComponent<Button>().locked = 1 - racewon;
		marathon.GetComponent<Button>().locked = 1 - elimwon;

		if (Input.GetButton("MenuCancel") && gameObject.GetComponent<ButtonGroup>().actived == 3)
		{

			gameObject.GetComponent<ButtonGroup>().actived = 4;
			GameObject.Find("trackSel").GetComponent<ButtonGroup>().actived = 1;
			GameObject.Find("snd_cancel").audio.Play();
				
		}
		
		UpdateEvent(race, "race", "RACE");
		UpdateEvent(elim, "elim", "ELIMINATOR");
		UpdateEvent(marathon, "marathon", "MARATHON");
		UpdateEvent(survival, "survival", "SURVIVAL");
		UpdateEvent(time, "time", "TIME TRIAL");
	}
	
	// The hovered event shows its saved result on this track and direction, with the keys MapScript
	// reads (time trial saves no place); a click picks the event and fades out to bike customisation.
	void UpdateEvent(GameObject button, string mode, string eventname)
	{
		if (button.GetComponent<Button>().hovered == 1 && gameObject.GetComponent<ButtonGroup>().actived == 3)
		{
			string pos = PlayerPrefs.GetString("pos" + mode + Globals.direction + Globals.lev, "0");
			string besttime = PlayerPrefs.GetString("time" + mode + Globals.direction + Globals.lev, "0");
			
			GameObject.Find("lbl_eventname").GetComponent<TextMesh>().text = eventname;
			GameObject.Find("lbl_eventstats").GetComponent<TextMesh>().text = "NOT TRIED";
			if (besttime != "0")
				GameObject.Find("lbl_eventstats").GetComponent<TextMesh>().text = (mode == "time" ? "" : "POSITION: " + pos + "\n") + "TIME: " + besttime;
		}
		
		if (button.GetComponent<Button>().clicked == 1) 
		{
			button.GetComponent<Button>().clicked = 0;
			Globals.mode = mode;
			
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().nextlevel = Globals.lvl_carsel;
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().fader = 2;

		}
	}
}
