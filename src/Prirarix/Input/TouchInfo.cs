using UnityEngine;

namespace Prirarix.Input
{
	// One touch (or mouse press) followed from its first frame.
	public class TouchInfo
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 FirstPosition;
		public Vector2 CurrentPosition;
		public Vector2 LastTouchPosition;
		public float FirstTouchTime;
		public bool IsMultiTouch;
		public bool HasTouchedHold;
		public bool LeftTouched;
		public bool MiddleTouched;
		public bool RightTouched;
		public InputActionsBase.CameraButtonOriginTrackerBase First;
	}
}
