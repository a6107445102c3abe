using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// The scenery of a track level: its animated objects and their scripts. MEGATROPOLIS has rain
	/// (round the first camera and on the screen) and flying traffic, INFERNO lava, ATLANTIS
	/// bubbles and caustics, CIRCUIT TRACK a scrolling advert and a billboard carousel.
	/// </summary>
	static void TrackScenery (int track)
	{
		if (track == 3) {
			NamedArt ("rain").Add<rainscript> ();
			for (int i = 0; i < 3; i++)
				Scene.GuiTex ("raindrop", 0.5f).gameObject.Add<raindropscript> ().begintofade = 1 + i * 0.3f;
			Transform traffic = Scene.Obj ("traffic", null, 60, 10, 80).transform;
			for (int dir = 0; dir < 3; dir++) {
				trafficScript lane = NamedArt ("trafficcar", traffic, dir * 4).Add<trafficScript> ();
				lane.dir = dir;
				lane.limit = dir == 0 ? -18 : 18;
			}
		}
		if (track == 6) {
			GameObject lava = NamedArt ("lava", null, 0, -5, 80);
			lava.transform.localScale = new Vector3 (200, 1, 300);
			lava.Add<LavaScript> ();
		}
		if (track == 7) {
			for (int i = 0; i < 3; i++)
				NamedArt ("bubble", null, -20 + i * 20, 4, 60 + i * 30).Add<BubbleLogic> ().sindist = 0.05f;
			GameObject caustics = NamedArt ("caustics", null, 0, 20, 80);
			caustics.transform.localScale = new Vector3 (200, 1, 300);
			caustics.Add<AnimTimer> ().upper = 1;
		}
		if (track == 8) {
			NamedArt ("adboard", null, 50, 5, 80).Add<ScrollFast> ();
			NamedArt ("billboard", null, 30, 12, 200).Add<carousel> ();
		}
	}
}
