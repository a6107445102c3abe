using UnityEngine;

/// <summary>
/// The builders of every level the game loads, by Globals' numbers, and of the named scenes that
/// hold the scripts no numbered level lists. Each makes the objects its scripts find by name or
/// tag, with the components and inspector values they need.
/// </summary>
public static partial class Levels
{
	public static void Register ()
	{
		PlayerLoop.Register (0, "logo", Logo);
		for (int n = 1; n <= 9; n++) {
			int track = n;
			PlayerLoop.Register (track, "track" + track, () => Track (track));
		}
		PlayerLoop.Register (10, "title", Title);
		PlayerLoop.Register (11, "credits", Credits);
		PlayerLoop.Register (12, "carsel", BikeCustomisation);
		PlayerLoop.Register (13, "attractloop", () => AttractLoop (false));
		PlayerLoop.Register (14, "tutorial", TutorialIntro);
		PlayerLoop.Register (15, "quicktutorial", QuickTutorial);
		PlayerLoop.Register (16, "controls", Controls);
		PlayerLoop.Register (17, "unlock01", () => Unlock (1, false));
		PlayerLoop.Register (18, "unlock02", () => Unlock (2, false));
		PlayerLoop.Register (19, "unlock03", () => Unlock (3, false));
		PlayerLoop.Register (20, "ending", () => Ending (false));
		PlayerLoop.Register (21, "attractloopVR", () => AttractLoop (true));
		PlayerLoop.Register (22, "endingVR", () => Ending (true));
		PlayerLoop.Register (23, "unlock02VR", () => Unlock (2, true));
		PlayerLoop.Register (24, "unlock03VR", () => Unlock (3, true));
		PlayerLoop.Register ("trailertour", TrailerTour);
		PlayerLoop.Register ("trailershots", TrailerShots);
		PlayerLoop.Register ("trailerrace", TrailerRace);
		PlayerLoop.Register ("instructions", TouchInstructions);
		PlayerLoop.Register ("tutorialscreens", TutorialScreens);
	}
}
