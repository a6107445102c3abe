using UnityEngine;

public static partial class Levels
{
	/// <summary>The event choice group of the title level (eventSel), its buttons and its script.</summary>
	static void EventChoice ()
	{
	}
}
