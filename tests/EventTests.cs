using Xunit;

/// <summary>Event choice on the title level: after a track is picked on the map.</summary>
public class EventTests
{
	/// <summary>From the title through the main menu's one player to the track map.</summary>
	static void ToEventChoice (params (string key, string value) [] saved)
	{
		Play.Start ("10", saved);
		Play.Do ("wait 1");
		Play.Press ("MenuOK");
		Play.Do ("wait 1");
		Play.Press ("MenuOK");
		Play.Do ("wait 1");
	}

	static void Step (int direction)
	{
		Play.Do ("axis MenuLR " + direction, "wait 0.034", "axis MenuLR 0", "wait 0.3");
	}

	[Fact]
	public void PickedEventSetsModeAndLoadsBikeCustomisation ()
	{
		ToEventChoice (("FirstTime", "0"), ("posraceforward1", "1"), ("timetimeforward1", "61.5"));
		Play.Press ("MenuOK");
		Play.Do ("wait 1");
		Step (-1);
		Assert.Equal ("TIME TRIAL", Play.Text ("lbl_eventname"));
		Assert.Equal ("TIME: 61.5", Play.Text ("lbl_eventstats"));
		Play.Press ("MenuOK");
		Play.Do ("wait 2");
		Assert.Equal ("time", Globals.mode);
		Assert.Equal (12, Play.Level);
	}

	/// <summary>
	/// Eliminator and survival open with this track and direction's race won, marathon with its
	/// eliminator or survival won; a locked event can't be picked, and MenuCancel goes back to the
	/// map.
	/// </summary>
	[Fact]
	public void EventsOpenWithTheTracksWins ()
	{
		ToEventChoice (("FirstTime", "0"), ("posraceforward1", "1"), ("possurvivalforward1", "1"));
		Step (1);
		Play.Press ("MenuOK");
		Play.Do ("wait 1");
		Assert.Contains ("texture event_marathon: event_marathon_locked", Play.Screen ());
		Step (1);
		Assert.Equal ("ELIMINATOR", Play.Text ("lbl_eventname"));
		Assert.Contains ("texture event_survival: event_survival_locked", Play.Screen ());
		Play.Press ("MenuOK");
		Play.Do ("wait 2");
		Assert.Equal ("race", Globals.mode);
		Assert.Equal (10, Play.Level);

		Play.Press ("MenuCancel");
		Play.Do ("wait 1");
		Assert.Equal ("NEON CITY FORWARD", Play.Text ("lbl_trackname"));
		Play.Press ("MenuOK");
		Play.Do ("wait 1");
		Assert.DoesNotContain ("event_survival_locked", Play.Screen ());
		Step (1);
		Step (1);
		Play.Press ("MenuOK");
		Play.Do ("wait 2");
		Assert.Equal ("marathon", Globals.mode);
		Assert.Equal (12, Play.Level);
	}
}
