using UnityEngine;

public static partial class Levels
{
	static void Logo ()
	{
	}

	static void AttractLoop (bool vr)
	{
	}

	static void Credits ()
	{
	}

	static void TutorialIntro ()
	{
	}

	static void QuickTutorial ()
	{
	}

	static void Controls ()
	{
	}

	static void Unlock (int part, bool vr)
	{
	}

	static void Ending (bool vr)
	{
	}
}
