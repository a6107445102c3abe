/*
 * Runs named levels through Play and checks, at set times, the screen listing, transforms and
 * component state. The levels are the trailer tour, shots and race, the instructions, the tutorial
 * screens, and the scenery on levels 3, 8 and 12. Each test restarts from launch state with
 * Play.Start and advances time with console waits. Objects are looked up by name each time, so a
 * renamed object throws a null reference rather than failing an assertion.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class NamedTests
{
	static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	[Fact]
	public void TrailerToursThePlacesThenLevel5AndShootsTheIntroWithTitlesAndTheTransform ()
	{
		Play.Start ("trailertour");
		Play.Do ("wait 3.9");
		Assert.True (Find ("places").transform.eulerAngles.y > 350); // the slow drift past 0
		Play.Do ("wait 1.1");
		// The first place texture shows by 5 s, and the seventh by 29 s.
		Assert.Contains ("texture places: place1", Play.Screen ());
		Play.Do ("wait 24");
		Assert.Contains ("texture places: place7", Play.Screen ());
		CustoTests.Until (() => Play.Level == 5);
		Assert.Equal (5, Play.Level);

		Play.Start ("trailershots");
		Play.Do ("wait 15");
		Assert.Contains ("guitexture caption: caption2 alpha 1.00", Play.Screen ());
		// At 15 s into the shots, the camera must sit within 0.1 of the midpoint between the two
		// marker positions.
		Vector3 a = Find ("campos2a").transform.position, b = Find ("campos2b").transform.position;
		Assert.True (Vector3.Distance (Find ("cam").transform.position, (a + b) / 2) < 0.1f);
		Play.Do ("wait 16");
		Assert.DoesNotContain ("caption", Play.Screen ());
		Assert.Contains ("guitexture title: title alpha 1.00", Play.Screen ());
		Play.Do ("wait 12");
		Assert.DoesNotContain ("guitexture title", Play.Screen ());
		Assert.True (Find ("car").animation.IsPlaying ("transform"));
		Play.Do ("wait 6");
		Assert.Contains ("guitexture whitefade: whitefade alpha 1.00", Play.Screen ());

		Play.Start ("trailerrace");
		TrailerRig rig = Find ("trailerrig").GetComponent<TrailerRig> ();
		Transform player = Find ("player0").transform, follower = Find ("thecamera0").transform;
		Play.Do ("wait 2.1");
		Assert.Equal (1, Globals.istrailer);
		player.eulerAngles = new Vector3 (0, 90, 0); // as in a bend, where facing matters
		HashSet<int> shots = new HashSet<int> ();
		// Each pass records the rig's r value and sets remit back to 2. It stops only when r is 10
		// and at least five distinct values have been seen, so several shots pass before the
		// follow shot is checked.
		CustoTests.Until (() => {
			shots.Add (rig.r);
			if (rig.r == 10 && shots.Count > 4) return true;
			rig.remit = 2;
			return false;
		});
		Assert.Equal (10, rig.r);
		// With the player turned to 90 degrees, its forward is world +X, so the follower must sit
		// 10 units ahead along X, within 0.5.
		Assert.True (Vector3.Distance (player.position + player.forward * 10, follower.position) < 0.5f);
		Play.Do ("wait 0.034");
		// One frame later, the follower's forward and its normalized direction to car4 must agree
		// within 0.01, so the camera looks at that car.
		Assert.True (Vector3.Distance ((Find ("car4").transform.position - follower.position).normalized, follower.forward) < 0.01f);
	}

	[Fact]
	public void TapsPageThroughFivePagesAndTheWrapRewindsTheIntro ()
	{
		Play.Start ("instructions");
		// The pointer sits at the centre of the 1280 by 720 screen that Play.Start sets, so every
		// click lands mid-screen.
		Play.Do ("mouse 640 360", "wait 1");
		for (int page = 2; page <= 5; page++) {
			Play.Do ("hold MouseClick", "wait 0.034", "release MouseClick", "wait 1");
			Assert.Contains ("texture instructions: instructions" + page, Play.Screen ());
		}
		IntroLogic intro = Find ("IntroLogic").GetComponent<IntroLogic> ();
		// The page value is read just before the fifth click, which wraps back to the first page
		// and must lower the value by 29 or 30.
		int before = intro.page;
		Play.Do ("hold MouseClick", "wait 0.034", "release MouseClick", "wait 0.4");
		Assert.Contains ("texture instructions: instructions1", Play.Screen ());
		Assert.InRange (intro.page, before - 30, before - 29);
		Assert.True (Find ("selectok").audio.isPlaying);
	}

	[Fact]
	public void TutorialScreensSlideBlinkToggleTheMessageAndLoad ()
	{
		Play.Start ("tutorialscreens");
		// A one-frame push right slides screen1 to x 0 within 1.5 s, while screen0 moves past x
		// -9.
		Play.Do ("axis Horizontal 1", "wait 0.034", "axis Horizontal 0", "wait 1.5");
		Assert.Equal (0, Find ("screen1").transform.position.x);
		Assert.True (Find ("screen0").transform.position.x < -9);

		Play.Do ("axis Horizontal -1", "wait 0.5", "axis Horizontal 0");
		Assert.Equal ("LOADING TUTORIAL...", Play.Text ("loadingTitle"));
		Assert.Equal ("ACTIVATING HOLO-PROJECTORS...\n\nHOLO-PROJECTORS ONLINE", Play.Text ("loadingLines"));

		// The first cancel shows the message and a second cancel a second later hides it, so the
		// button toggles it.
		Play.Press ("MenuCancel");
		Assert.Contains ("texture msg: msg", Play.Screen ());
		Play.Do ("wait 1");
		Play.Press ("MenuCancel");
		Assert.DoesNotContain ("texture msg:", Play.Screen ());

		bool on = false, off = false;
		// Fifteen frames span about 0.51 s, and the blink renderer must be seen both enabled and
		// disabled within them.
		for (int frame = 0; frame < 15; frame++) {
			Play.Do ("wait 0.034");
			if (Find ("cr_txt_blink").renderer.enabled) on = true; else off = true;
		}
		Assert.True (on && off);
		// The last wait runs frames with msg gone, and Play.Do fails the test if any script
		// reports an error.
		Object.Destroy (Find ("msg"));
		Play.Do ("wait 0.1");
	}

	[Fact]
	public void SceneryMovesSpinsScrollsFadesAndRespawns ()
	{
		Play.Start ("3");
		Transform car = Find ("trafficcar").transform, lift = Find ("traffic").transform.GetChild (2);
		// The lift is the third child of traffic.
		lift.localPosition = new Vector3 (8, -5, 0); // rises from a height other than its depth
		GUITexture drop = Find ("raindrop").guiTexture;
		float leastZ = 0, leastAlpha = 1, wrapY = 0;
		// 150 frames make about 5.1 s. wrapY keeps the height after any frame where the lift went
		// down, which marks its wrap back to the start height of -5.
		for (int frame = 0; frame < 150; frame++) {
			float y = lift.localPosition.y;
			Play.Do ("wait 0.034");
			if (lift.localPosition.y < y) wrapY = lift.localPosition.y;
			leastZ = Mathf.Min (leastZ, car.localPosition.z);
			leastAlpha = Mathf.Min (leastAlpha, drop.color.a);
		}
		// The car must have gone below z -15 and then come back above its lowest point, which
		// marks a respawn.
		Assert.True (leastZ < -15 && car.localPosition.z > leastZ);
		Assert.Equal (-5, wrapY);
		// The raindrop must fade below alpha 0.1 and reappear above 0.3.
		Assert.True (leastAlpha < 0.1f && drop.color.a > 0.3f);
		Assert.Equal (Find ("thecamera0").transform.position, Find ("rain").transform.position);

		Play.Start ("8");
		Play.Do ("wait 3.5");
		Assert.True (Find ("adboard").renderer.material.mainTextureOffset.x > 0);
		Assert.Equal (0, Find ("billboard").transform.position.x);

		Play.Start ("12");
		Find ("orbit").GetComponent<UFOAnim> ().moveDist = 1;
		Play.Do ("wait 1");
		Assert.InRange (Find ("orbit").transform.position.y, 0, 0.5f); // a small bob
		Assert.True (Find ("orbit").transform.eulerAngles.y > 25);
		// 10 × 1280 / 720 ≈ 17.778, checked to three decimals, so the backdrop width follows the
		// aspect ratio of the screen size that Play.Start sets.
		Assert.Equal (10 * 1280 / 720f, Find ("backdrop").transform.localScale.x, 3);
	}
}
