/*
 * Polls up to four XInput gamepads each frame into static fields, so any script can read them
 * without a reference to this component. Pad One is always read. Pads Two, Three and Four are read
 * only when Globals.players reaches 1, 2 and 3, so pads that are not polled keep their last
 * values. The static vibration helpers pass straight through to GamePad.SetVibration.
 */
using UnityEngine;
using System;
using XInputDotNetPure;

[System.Serializable]
public class XInput : MonoBehaviour {

    [NonSerialized]
    public static PlayerIndex playerIndex;
    /// <summary>
    /// Shared scratch state, reused for each pad polled; after Update it holds the state of the
    /// last pad read.
    /// </summary>
    [NonSerialized]
    public static GamePadState state;

    // Controller 1
    [NonSerialized]
    public static float h1;
    [NonSerialized]
    public static bool buttonA1;
    [NonSerialized]
    public static bool buttonY1;
    [NonSerialized]
    public static float triggerL1;
    [NonSerialized]
    public static float triggerR1;

    // Controller 2
    [NonSerialized]
    public static float h2;
    [NonSerialized]
    public static bool buttonA2;
    [NonSerialized]
    public static float triggerL2;
    [NonSerialized]
    public static float triggerR2;

    // Controller 3
    [NonSerialized]
    public static float h3;
    [NonSerialized]
    public static bool buttonA3;
    [NonSerialized]
    public static float triggerL3;
    [NonSerialized]
    public static float triggerR3;

    // Controller 4
    [NonSerialized]
    public static float h4;
    [NonSerialized]
    public static bool buttonA4;
    [NonSerialized]
    public static float triggerL4;
    [NonSerialized]
    public static float triggerR4;

    public virtual void Update()
    {
        // Thumbstick X spans -1 to 1 and the triggers 0 to 1; only pad One also reports the Y
        // button.
        state = GamePad.GetState(PlayerIndex.One);
        h1 = state.ThumbSticks.Left.X;
        buttonA1 = state.Buttons.A == ButtonState.Pressed;
        buttonY1 = state.Buttons.Y == ButtonState.Pressed;
        triggerL1 = state.Triggers.Left;
        triggerR1 = state.Triggers.Right;

        // A players value of 1 already enables pad Two, and a value of 0 leaves pads Two to Four
        // unread.
        if (Globals.players >= 1) {
            state = GamePad.GetState(PlayerIndex.Two);
            h2 = state.ThumbSticks.Left.X;
            buttonA2 = state.Buttons.A == ButtonState.Pressed;
            triggerL2 = state.Triggers.Left;
            triggerR2 = state.Triggers.Right;
        }

        if (Globals.players >= 2) {
            state = GamePad.GetState(PlayerIndex.Three);
            h3 = state.ThumbSticks.Left.X;
            buttonA3 = state.Buttons.A == ButtonState.Pressed;
            triggerL3 = state.Triggers.Left;
            triggerR3 = state.Triggers.Right;
        }

        if (Globals.players >= 3) {
            state = GamePad.GetState(PlayerIndex.Four);
            h4 = state.ThumbSticks.Left.X;
            buttonA4 = state.Buttons.A == ButtonState.Pressed;
            triggerL4 = state.Triggers.Left;
            triggerR4 = state.Triggers.Right;
        }
    }

    /// <summary>
    /// big and small go to the left and right motor arguments, each from 0 to 1; the motors keep
    /// running until stopPadVibration or another call changes them.
    /// </summary>
    public static void padVibration(PlayerIndex playerIndex, float big, float small) { 
        GamePad.SetVibration(playerIndex, big, small);
    }

    public static void stopPadVibration(PlayerIndex playerIndex) {
        GamePad.SetVibration(playerIndex, 0, 0);
    }
}
