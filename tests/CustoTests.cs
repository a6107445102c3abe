using System;
using UnityEngine;
using Xunit;

public class CustoTests
{
	/// <summary>Pushes an axis one way for a frame, then lets the menu settle.</summary>
	internal static void Push (string axis, int way)
	{
		Play.Do ("axis " + axis + " " + way, "wait 0.034", "axis " + axis + " 0", "wait 0.3");
	}

	internal static void Until (Func<bool> done)
	{
		for (int frame = 0; frame < 1500 && !done (); frame++) Play.Do ("wait 0.034");
	}

	static float Saved (string key)
	{
		return float.Parse (PlayerPrefs.GetString (key, "-1"));
	}

	[Fact]
	public void EachPlayerSpreadsOwnUpgradesSwapsColourAndPlaySavesThenTutorial ()
	{
		Play.Start ("12", ("upgrades0", "1"), ("upgrades1", "3"), ("modaccel1", "0.6"));
		Globals.players = 1;
		Globals.firstTime = 1;
		Globals.lev = 12;
		Globals.player0name = "ANN";
		Globals.player1name = "BOB";
		Play.Do ("wait 1");
		Assert.Equal ("ANN", Play.Text ("playerName"));
		Push ("MenuUD", 1);
		Push ("MenuLR", 1);
		Assert.Equal ("REMAINING UPGRADES: 0", Play.Text ("upgrades"));
		Assert.StartsWith ("Increased turbo", Play.Text ("info2"));

		Push ("MenuUD", -1);
		Push ("MenuLR", 1);
		Assert.Equal ("BOB", Play.Text ("playerName"));
		Assert.Equal ("REMAINING UPGRADES: 3", Play.Text ("upgrades"));
		Assert.Equal (1.1f, Saved ("modaccel0"), 3);
		Assert.Equal ("0", PlayerPrefs.GetString ("upgrades0", ""));
		Play.Do ("hold MenuColourSwap", "wait 0.034", "release MenuColourSwap");
		Assert.Equal ("2", PlayerPrefs.GetString ("p1colour", ""));
		Assert.Equal (new Color (0, 1, 0), GameObject.Find ("baselight1").light.color);
		Push ("MenuUD", 1);
		for (int slider = 0; slider < 3; slider++) {
			Push ("MenuUD", 1);
			Push ("MenuLR", 1);
		}
		Assert.Equal ("REMAINING UPGRADES: 0", Play.Text ("upgrades"));

		Push ("MenuUD", 1);
		Assert.Equal ("Begin the event.", Play.Text ("info"));
		Play.Press ("MenuOK");
		Until (() => Play.Level != 12);
		Assert.Equal (Globals.lvl_tutorial, Play.Level);
		Assert.Equal (3, Globals.nextlev);
		Assert.Equal ("0", PlayerPrefs.GetString ("upgrades1", ""));
		Assert.Equal (0.6f, Saved ("modaccel1"), 3);
		Assert.Equal (1.1f, Saved ("modweight1"), 3);
		Assert.Equal (0.8f, Saved ("modsteering1"), 3);
		Assert.Equal (0.6f, Saved ("modtopspeed1"), 3);
	}

	[Fact]
	public void AloneTheSlidersComeFirstARaiseWithoutPointsIsRefusedAndPlayGoesStraightToTheTrack ()
	{
		Play.Start ("12");
		Globals.players = 0;
		Globals.firstTime = 0;
		Globals.lev = 4;
		Play.Do ("wait 1");
		Assert.StartsWith ("Balance your turbo", Play.Text ("info"));
		Push ("MenuLR", 1);
		Assert.StartsWith ("You need more upgrades", Play.Text ("info2"));
		Assert.Equal (Color.red, GameObject.Find ("upgrades").GetComponent<TextMesh> ().color);
		Push ("MenuUD", -1);
		Assert.Equal ("Begin the event.", Play.Text ("info"));
		Play.Press ("MenuOK");
		Until (() => Play.Level != 12);
		Assert.Equal (4, Play.Level);
	}
}
