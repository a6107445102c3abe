using UnityEngine;

public static partial class Levels
{
	/// <summary>The scenery of a track level: its animated objects and their scripts.</summary>
	static void TrackScenery (int track)
	{
	}
}
