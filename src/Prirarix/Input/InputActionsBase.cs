/*
 * Routes each touch to a menu handler or an in-game handler, chosen by inMenu after its touch
 * phase is resolved; subclasses supply both handlers. Mouse scroll and pinch gestures both end in
 * zoomCamera, which does nothing here. Awake stores each instance in instance, so the latest one
 * to wake replaces earlier ones. The raycast hooks allow every check by default.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Prirarix.Input
{
	public abstract partial class InputActionsBase : MonoBehaviour
	{
		protected virtual void Awake()
		{
			instance = this;
		}

		public virtual bool DoPhysicsRaycastsForInput(TouchInfo info)
		{
			return true;
		}

		public virtual bool DoGraphicsRaycastsForInput(TouchInfo info)
		{
			return true;
		}

		public virtual bool DoGraphicsRaycastsCheckBeforeInputPhaseCheck(TouchInfo info, GameObject gameobjectHit)
		{
			return true;
		}

		public virtual void HandleTouch(TouchInfo info)
		{
			TouchPhase touchPhaseForTouchInfo = this.GetTouchPhaseForTouchInfo(info);
			if (this.inMenu)
			{
				this.DetermineInMenuAction(info, touchPhaseForTouchInfo);
				return;
			}
			this.DetermineInGameAction(info, touchPhaseForTouchInfo);
		}

		protected abstract void DetermineInMenuAction(TouchInfo info, TouchPhase phase);

		protected abstract void DetermineInGameAction(TouchInfo info, TouchPhase phase);

		public virtual void handleMouseScroll(float delta)
		{
			this.zoomCamera(delta);
		}

		private float pinchZoomLastDistance;

		/// <summary>
		/// Time.frameCount is never negative, so -2 + 1 matches no frame and the first pinch call
		/// is never treated as continuing.
		/// </summary>
		private int pinchZoomLastFrame = -2;

		/// <summary>
		/// Passes the change in distance between the two touches since the previous frame into the
		/// same path the scroll delta uses.
		/// </summary>
		public virtual void doPinchZoom(TouchInfo info1, TouchInfo info2)
		{
			float distance = Vector2.Distance(info1.position, info2.position);
			// Frames 10 and 11 with distances 200 and 230 give zoomCamera(30). After a skipped
			// frame, the new distance only becomes the baseline.
			bool continuing = Time.frameCount == this.pinchZoomLastFrame + 1;
			float previous = this.pinchZoomLastDistance;
			this.pinchZoomLastDistance = distance;
			this.pinchZoomLastFrame = Time.frameCount;
			if (!continuing)
			{
				return;
			}
			this.zoomCamera(distance - previous);
		}

		protected virtual void zoomCamera(float zoom)
		{
		}
	}
}
