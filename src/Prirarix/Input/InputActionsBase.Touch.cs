using System;
using UnityEngine;

namespace Prirarix.Input
{
	// The touch-state half of InputActionsBase: whether the menu takes the touches, and where a touch began.
	public abstract partial class InputActionsBase
	{
		public static InputActionsBase instance;

		[NonSerialized]
		public bool inMenu = true;

		public enum CameraButtonOriginTrackerBase
		{
			none,
		}

		protected virtual TouchPhase GetTouchPhaseForTouchInfo(TouchInfo info)
		{
			return info.phase;
		}

		protected virtual void HandleButtonReleaseAction(TouchInfo info)
		{
		}
	}
}
