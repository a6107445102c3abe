using UnityEngine;

public static partial class Levels
{
	/// <summary>The event choice group of the title level (eventSel), its buttons and its script.</summary>
	static void EventChoice ()
	{
		GameObject group = Scene.Obj ("eventSel");
		// Focus runs from 0 to buttoncount: five stops, one per button.
		group.Add<ButtonGroup> ().buttoncount = 4;
		EventScript script = group.Add<EventScript> ();
		script.race = EventButton (group, "race", 0);
		script.elim = EventButton (group, "elim", 1);
		script.marathon = EventButton (group, "marathon", 2);
		script.survival = EventButton (group, "survival", 3);
		script.time = EventButton (group, "time", 4);
		// The hovered event's name and result; the map copies each into its shadow.
		Scene.Text ("lbl_eventname", "", group.transform, 0, 3);
		Scene.Text ("lbl_eventnameShad", "", group.transform, 0.1f, 2.9f, 1);
		Scene.Text ("lbl_eventstats", "", group.transform, 0, -3);
		Scene.Text ("lbl_eventstatsShad", "", group.transform, 0.1f, -3.1f, 1);
	}

	static GameObject EventButton (GameObject group, string mode, int order)
	{
		GameObject go = Scene.Quad ("event_" + mode, group.transform, order * 4 - 8);
		Button button = go.Add<Button> ();
		button.renderworld = go;
		button.parentGrp = group;
		button.focusorder = order;
		button.img = Scene.Tex ("event_" + mode);
		button.imghover = Scene.Tex ("event_" + mode + "_hover");
		button.imgselect = Scene.Tex ("event_" + mode + "_select");
		button.imglocked = Scene.Tex ("event_" + mode + "_locked");
		return go;
	}
}
