// Stand-in for XInputDotNetPure, the XInput gamepad wrapper (a device): four virtual pads whose
// state a host or test sets. Nothing is pressed unless set.
namespace XInputDotNetPure
{
	public enum PlayerIndex { One, Two, Three, Four }

	public enum ButtonState { Released, Pressed }

	public struct GamePadThumbSticks
	{
		public struct StickValue
		{
			public float X, Y;
		}

		public StickValue Left, Right;
	}

	public struct GamePadButtons
	{
		public ButtonState A, Y;
	}

	public struct GamePadTriggers
	{
		public float Left, Right;
	}

	public struct GamePadState
	{
		public GamePadThumbSticks ThumbSticks;
		public GamePadButtons Buttons;
		public GamePadTriggers Triggers;
	}

	public static class GamePad
	{
		/// <summary>The state each virtual pad reports; set by the host or a test.</summary>
		public static readonly GamePadState [] Pads = new GamePadState [4];

		/// <summary>The last vibration set on each pad (left motor, right motor).</summary>
		public static readonly float [,] Vibration = new float [4, 2];

		public static GamePadState GetState (PlayerIndex index)
		{
			return Pads [(int)index];
		}

		public static void SetVibration (PlayerIndex index, float left, float right)
		{
			Vibration [(int)index, 0] = left;
			Vibration [(int)index, 1] = right;
		}

		/// <summary>Every pad back at rest, nothing pressed.</summary>
		public static void Reset ()
		{
			System.Array.Clear (Pads);
			System.Array.Clear (Vibration);
		}
	}
}
