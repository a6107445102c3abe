/*
 * Checks the XInput component's gamepad polling. Pad one's stick is read from the start. Pad two's
 * A button is read only once Globals.players is 3, and setting players to 0 leaves the last read
 * value standing. Vibration calls set and clear pad two's motor values.
 */
using UnityEngine;
using XInputDotNetPure;
using Xunit;

public class GamepadTests
{
	[Fact]
	public void PadOneIsAlwaysReadAndTheOthersAsThePlayersAllowThenVibrationSetsAndStops ()
	{
		Play.Start (null);
		new GameObject ("XInput").AddComponent<XInput> ();
		GamePad.Pads [0].ThumbSticks.Left.X = 0.5f;
		GamePad.Pads [1].Buttons.A = ButtonState.Pressed;
		GamePad.Pads [3].Triggers.Right = 1;
		// Each 0.034 s wait is one frame, which gives the component one update.
		Play.Do ("wait 0.034");
		Assert.Equal (0.5f, XInput.h1);
		Assert.False (XInput.buttonA2);
		Globals.players = 3;
		Play.Do ("wait 0.034");
		Assert.True (XInput.buttonA2);
		Assert.Equal (1, XInput.triggerR4);
		Globals.players = 0;
		GamePad.Pads [1].Buttons.A = ButtonState.Released;
		Play.Do ("wait 0.034");
		Assert.True (XInput.buttonA2);

		XInput.padVibration (PlayerIndex.Two, 1, 0.5f);
		Assert.Equal (0.5f, GamePad.Vibration [1, 1]);
		XInput.stopPadVibration (PlayerIndex.Two);
		Assert.Equal (0, GamePad.Vibration [1, 0]);
	}
}
