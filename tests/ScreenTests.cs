/*
 * Runs the non-race screens by level number and checks their timing: fades, videos, subtitles and
 * the level each one leads to. Fade reads the fade object's GUI texture alpha. A value of 0 or
 * below means fully clear, and a value strictly between 0 and 1 means a fade is under way. Movie
 * casts a renderer's main texture to MovieTexture, which throws if it holds a plain texture. Waits
 * are chosen to fall just before and just after each transition.
 */
using UnityEngine;
using Xunit;

/// <summary>The logo, attract loop, tutorial, controls, unlock, ending and credits screens.</summary>
public class ScreenTests
{
	static float Fade { get { return GameObject.Find ("fade").guiTexture.color.a; } }

	static MovieTexture Movie (string name)
	{
		return (MovieTexture)GameObject.Find (name).renderer.material.mainTexture;
	}

	[Fact]
	public void LogoAppliesSavedSizeFadesInAndOutThenLoadsTheAttractLoopOrItsVRVersion ()
	{
		// The saved 1024 by 768 size replaces the 1280 by 720 that Play.Start set. The fade is
		// under way at 1.2 s, clear at 2.2 s, fading out at 5.8 s, and gone to level 13 at 6.8 s.
		Play.Start ("0", ("screenwidth", "1024"), ("screenheight", "768"));
		Play.Do ("wait 1.2");
		Assert.Equal ((1024, 768), (Screen.width, Screen.height));
		Assert.InRange (Fade, 0.01f, 0.99f);
		Assert.True (GameObject.Find ("logo").audio.isPlaying);
		Play.Do ("wait 1");
		Assert.True (Fade <= 0);
		Play.Do ("wait 3.6");
		Assert.InRange (Fade, 0.01f, 0.99f);
		Play.Do ("wait 1");
		Assert.Equal (13, Play.Level);

		// With isvr saved, the size stays 1280 by 720, and the VR camera rig replaces cam. After
		// 7.1 s the logo leads to level 21 instead of 13.
		Play.Start ("0", ("isvr", "1"));
		Play.Do ("wait 0.1");
		Assert.Equal ((1280, 720), (Screen.width, Screen.height));
		Assert.Null (GameObject.Find ("cam"));
		Assert.NotNull (GameObject.Find ("OVRCameraControllerD"));
		Play.Do ("wait 7");
		Assert.Equal (21, Play.Level);
	}

	[Fact]
	public void AttractLoopLeavesOnMenuOKOrAfter75Seconds ()
	{
		Play.Start ("13");
		Play.Do ("wait 1");
		MovieTexture movie = Movie ("attractloop");
		Assert.True (movie.isPlaying);
		// Press takes one frame, and the title level is already loaded when it returns.
		Play.Press ("MenuOK");
		Assert.Equal (10, Play.Level);
		Assert.False (movie.isPlaying);

		Play.Start ("21");
		Globals.isvr = 1;
		// The VR loop is still playing at 74 s and has left for the title by 75.5 s.
		Play.Do ("wait 74");
		Assert.True (Movie ("attractloopVR").isPlaying);
		Assert.True (GameObject.Find ("attractloopVR").audio.isPlaying);
		Play.Do ("wait 1.5");
		Assert.Equal (10, Play.Level);
	}

	[Fact]
	public void TutorialIntroShowsTimedSubtitlesThenLoadsNextLevel ()
	{
		Play.Start ("14");
		Globals.nextlev = Globals.lvl_track1;
		// Subtitles are checked at 1.2, 8.2, 45.2 and 49.7 s, with level 1 loaded by 50.3 s.
		Play.Do ("wait 1.2");
		Assert.StartsWith ("You have been chosen", Play.Text ("subtitle"));
		Assert.Equal (Play.Text ("subtitle"), Play.Text ("subtitleshad"));
		Play.Do ("wait 7");
		Assert.StartsWith ("You will be piloting", Play.Text ("subtitle"));
		Play.Do ("wait 37");
		Assert.Equal ("Show us your skills!", Play.Text ("subtitle"));
		Play.Do ("wait 4.5");
		Assert.Equal ("", Play.Text ("subtitle"));
		Play.Do ("wait 0.6");
		Assert.Equal (1, Play.Level);
	}

	[Fact]
	public void QuickTutorialPagesThroughEightPagesOnMenuOKThenFadesOut ()
	{
		Play.Start ("15");
		Play.Do ("wait 1.1");
		Assert.True (Fade <= 0);
		Assert.Equal ("tut1", GameObject.Find ("quicktutorial").renderer.material.mainTexture.name);
		for (int page = 2; page <= 8; page++) {
			Play.Press ("MenuOK");
			Play.Do ("wait 1");
			Assert.Equal ("tut" + page, GameObject.Find ("quicktutorial").renderer.material.mainTexture.name);
		}
		// The ninth press starts the fade. Half a second in, both the fade alpha and the camera's
		// volume are midway, and the title loads by 1.1 s.
		Play.Press ("MenuOK");
		Play.Do ("wait 0.5");
		Assert.InRange (Fade, 0.3f, 0.7f);
		Assert.InRange (GameObject.Find ("cam").audio.volume, 0.3f, 0.7f);
		Play.Do ("wait 0.6");
		Assert.Equal (10, Play.Level);
	}

	[Fact]
	public void ControlsScreenFadesOutToNextLevelOnMenuOK ()
	{
		Play.Start ("16");
		Play.Do ("wait 2");
		Assert.True (Fade <= 0);
		Assert.Equal (16, Play.Level);
		// A held button is enough to start the fade.
		Play.Do ("hold MenuOK", "wait 0.5");
		Assert.InRange (Fade, 0.3f, 0.7f);
		Assert.InRange (GameObject.Find ("cam").audio.volume, 0.3f, 0.7f);
		Play.Do ("wait 0.6");
		Assert.Equal (10, Play.Level);
	}

	[Theory]
	[InlineData ("unlock01", 0, 6, 10)]
	[InlineData ("endingVR", 1, 20, 11)]
	public void UnlockAndEndingScreensPlayTheirVideoThenLoadTitleOrCredits (string level, int vr, float length, int next)
	{
		// The level name is also the name of its video object. For unlock01, checks fall at 5.5 s,
		// still playing, and at 6.5 s, where level 10 is loaded.
		Play.Start (level);
		Globals.isvr = vr;
		Play.Do ("wait " + (length - 0.5f));
		Assert.True (Movie (level).isPlaying);
		Assert.True (GameObject.Find (level).audio.isPlaying);
		Play.Do ("wait 1");
		Assert.Equal (next, Play.Level);
	}

	[Fact]
	public void CreditsFadeInScrollFadeTheMusicThenLoadTitleOrLeaveOnMenuCancel ()
	{
		Play.Start ("11");
		Play.Do ("wait 1");
		Assert.True (Fade <= 0);
		// At 29.5 s the credits quad has scrolled to y 14–15 and the music is partly faded. The
		// title loads by 31.5 s.
		Play.Do ("wait 28.5");
		Assert.InRange (GameObject.Find ("Quad").transform.position.y, 14, 15);
		Assert.InRange (GameObject.Find ("music").audio.volume, 0.3f, 0.9f);
		Play.Do ("wait 2");
		Assert.Equal (10, Play.Level);

		Play.Start ("11");
		// A second after the start, cancel leaves for the title within 0.1 s.
		Play.Do ("wait 1", "hold MenuCancel", "wait 0.1");
		Assert.Equal (10, Play.Level);
	}
}
