// Stand-in for the Unity engine: the input of one frame, which the host sets before it runs the
// frame. It is not Unity's code.
using System.Collections.Generic;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// position and deltaPosition are in screen pixels from the bottom-left.
	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static bool mouseButton;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static bool GetMouseButton (int button) {
			return button == 0 && mouseButton;
		}

		public static float GetAxis (string axisName) {
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}
}
