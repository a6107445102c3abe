using UnityEngine;

public static partial class Levels
{
	static void TrailerTour ()
	{
	}

	static void TrailerShots ()
	{
	}

	static void TrailerRace ()
	{
	}

	static void TouchInstructions ()
	{
	}

	static void TutorialScreens ()
	{
	}
}
