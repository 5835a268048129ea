/*
 * Handles game-specific input on top of InputActionsBase. The overridden DetermineInMenuAction and
 * DetermineInGameAction route menu presses to ModalSwiper and to button-release handling, and test
 * in-game touches for swipes. Zoom and cooldowns go to whichever MobileCamera is active, chosen by
 * CinemachineCameraHandler.mainCinemachineCameraActive. A static instance, set in Awake, lets
 * static helpers reach the ground plane used to turn a screen position into a world point. Most of
 * the state read here lives in static UI flags such as UIFunctionalityHelper.showingMenu.
 */
using Prirarix.Database;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Prirarix.Input
{
    public class InputActions : InputActionsBase
    {
        [NonSerialized]
        public bool ProcessHolds = false;

        [NonSerialized]
        public bool ProcessHoldAfterSwipe = false;

        /// <summary>
        /// Hides the base class's instance with a field of the derived type. Awake keeps the first
        /// object that wakes, and later objects leave the field unchanged.
        /// </summary>
        [NonSerialized]
        static public new InputActions instance;

        /// <summary>
        /// Horizontal plane through the world origin (normal up, distance 0), so the ground is y =
        /// 0 for screen-to-world raycasts.
        /// </summary>
        private Plane groundPlaneStraightUp = new Plane(Vector3.up, 0);
        private float timePrintError = -1;
        private float timePrintWarning = -1;


        protected override void Awake()
        {
            base.Awake();
            if (instance == null) instance = this;
        }


        /// <summary>
        /// Overrides the base touch handler with an empty body, so no per-touch handling happens at
        /// this level.
        /// </summary>
        override public void HandleTouch(TouchInfo info)
        {
            return;
        }


        // Check if should do raycasts for input
        override public bool DoPhysicsRaycastsForInput(TouchInfo info)
        {
            return false;

        }


        protected override void DetermineInMenuAction(TouchInfo info, TouchPhase phase)
        {
            if (phase == TouchPhase.Began)
            {
                // The confirm only begins when no menu is open, while the hold variant below runs
                // in both cases.
                if (UIFunctionalityHelper.showingMenu == false)
                {
                    Debug.Log("InMenuClickDown");
                    ModalSwiper.ConfirmModalBegin();
                }
                // do it for both the began and the hold inputs because in extremely rare circumstances
                // it might go straight to hold without ever going through began
                ModalSwiper.HoldConfirmModalBegin();
            }
            else if (phase == TouchPhase.Ended)
            {
                // Button-release handling is skipped while a menu is showing, but a focused modal
                // still receives its update.
                if (UIFunctionalityHelper.showingMenu == false)
                {
                    Debug.Log("InMenuClickUp");
                    HandleButtonReleaseAction(info);
                }
                if (ModalSwiper.isFocused)
                {
                    ModalSwiper.ConfirmModalupdate();
                }
            }
        }

        protected override void DetermineInGameAction(TouchInfo info, TouchPhase phase)
        {
            // In debug output, Began and Ended are renamed to click terms, and other phases print
            // their enum name.
            if (DebugPrintMode.printInputs)
            {
                string eventString = phase.ToString();
                if (phase == TouchPhase.Began) eventString = "ClickDown";
                else if (phase == TouchPhase.Ended) eventString = "ClickUp";
                Debug.Log("InGameTouch event: " + eventString);
            }

            // The swipe test runs only on first contact during a mission, with neither the menu
            // nor the escape panel open. A detected swipe returns early.
            if (UICanvasHandler.playingMissionInterface && phase == TouchPhase.Began && UIFunctionalityHelper.showingMenu == false
                    && UIFunctionalityHelper.escapeMenuPanel.activeSelf == false)
            {
                if (IsSwipe(info))
                    return;
            }
        }

        private static bool HoldConfirmDelayPassed(TouchInfo info)
        {
            // Both tests must pass, so the effective delay is the larger of
            // HoldConfirmDelayInSeconds and 0.1 s. For example, with a constant of 0.05, a hold
            // still needs more than 0.1 s.
            return Time.time - info.FirstTouchTime > GameConstants.HoldConfirmDelayInSeconds && Time.time - info.FirstTouchTime > 0.1f;
        }


        private bool IsSwipe(TouchInfo info)
        {
            // Positions are screen coordinates. Moving more than 300 vertically or more than 500
            // horizontally from the first position counts as a swipe, so a drag of 350 up is a
            // swipe and a drag of 400 sideways is not.
            if (Mathf.Abs(info.FirstPosition.y - info.CurrentPosition.y) > 300
                        || ((Mathf.Abs(info.FirstPosition.x - info.CurrentPosition.x) > 500)))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Picks the MobileCamera currently driving the view. Only in the DEFAULT or WALL state
        /// does it act: a swipe type of None clears the cooldown, and any other type sets it to 2
        /// seconds. Other states leave the timer untouched.
        /// </summary>
        void SetCooldown(TouchInfo info, Enums.SWIPETYPE swipeType)
        {
            MobileCamera currentCameraScript;

            if (CinemachineCameraHandler.mainCinemachineCameraActive)
            {
                currentCameraScript = CinemachineCameraHandler.mobileCameraScript;
            }
            else
            {
                currentCameraScript = CameraMover.mobileCameraScript;
            }

            if (currentCameraScript.currentCameraState == MobileCamera.CAMERASTATE.DEFAULT ||
                       currentCameraScript.currentCameraState == MobileCamera.CAMERASTATE.WALL)
            {
                if (swipeType == Enums.SWIPETYPE.None)
                    currentCameraScript.resetCooldownTimer();
                else
                    currentCameraScript.setCooldownTimer(2f);
            }
        }


        /// <summary>
        /// Sorts the hits in place, nearest first, by the distance from centerObject to each hit
        /// collider's object (not the hit point), and returns the same array. Distances 5, 2, 3
        /// become 2, 5, 3 after i = 0 and 2, 3, 5 after i = 1. The work is quadratic, and arrays of
        /// length 0 or 1 come back unchanged.
        /// </summary>
        public static RaycastHit[] SortObjectsByDistance(Transform centerObject, RaycastHit[] objectsArray)
        {
            for (int i = 0; i < objectsArray.Length - 1; i++)
            {
                float nearDist = (centerObject.position
                                     - objectsArray[i].collider.gameObject.transform.position).magnitude;

                //compare with the other array positions after this one
                for (int j = i + 1; j < objectsArray.Length; j++)
                {
                    float distToOtherPoint = (centerObject.position
                            - objectsArray[j].collider.gameObject.transform.position).magnitude;

                    //if the other point is closer, then swap them in the points array
                    if (distToOtherPoint < nearDist)
                    {
                        RaycastHit tempPoint = objectsArray[i];
                        objectsArray[i] = objectsArray[j];
                        objectsArray[j] = tempPoint;
                        // Updating nearDist makes later comparisons run against the element that
                        // now sits at i.
                        nearDist = distToOtherPoint;
                    }
                }
            }
            return objectsArray;
        }


        static Vector3 getInputWorldPosition_perspective(TouchInfo info)
        {
            Touch rayCastTouch = new Touch();

            //if this is single touch and there is a hold
            if (info.IsMultiTouch == false && info.HasTouchedHold
                    && info.LastTouchPosition != null)
                rayCastTouch.position = info.LastTouchPosition;
            else
                rayCastTouch.position = info.CurrentPosition;
            Vector3 targetWorldPosition = new Vector2(rayCastTouch.position.x, rayCastTouch.position.y);

            float distance;
            Ray ray = Camera.main.ScreenPointToRay(rayCastTouch.position);
            // Plane.Raycast sets distance to 0 when the ray runs parallel to the plane. That case
            // is logged, and GetPoint then returns the ray's origin.
            InputActions.instance.groundPlaneStraightUp.Raycast(ray, out distance);
            if (distance == 0)
                Debug.Log("0 DISTANCE FOR AIRSHIP PLACEMENT");
            targetWorldPosition = ray.GetPoint(distance);

            return targetWorldPosition;
        }


        void handleClick_MainMenu(TouchInfo info, TouchPhase phase)
        {
            // Ignores clicks for a short window after the scene opens, but only when the touch's
            // First origin is none. A touch with any other First value passes through.
            if (Time.time - Prirarix.GameData.TimeOfSceneOpened
                    < GameConstants.timeSinceSceneOpenedCannotAccessMenuButtons
                    && info.First == InputActionsBase.CameraButtonOriginTrackerBase.none)
                return;

            void handlePressedPosition()
            {
                log.DebugLogInputs("in_menu button");
                // Forwards to model preview only when no modal is focused; that handler only logs.
                if (!ModalSwiper.isFocused)
                {
                    log.DebugLogInputs("clicked in game");
                    handleClick_ModelPreview(info, phase);
                }
            }

            handlePressedPosition();
        }


        protected override void zoomCamera(float zoom)
        {
            // Sends zoom to the Cinemachine camera script when that camera is active and to the
            // CameraMover script otherwise, the same choice SetCooldown makes.
            if (CinemachineCameraHandler.mainCinemachineCameraActive)
                CinemachineCameraHandler.mobileCameraScript.ZoomCamera(zoom);
            else
                CameraMover.mobileCameraScript.ZoomCamera(zoom);
        }


        void handleClick_ModelPreview(TouchInfo info, TouchPhase phase)
        {
            log.DebugLogInputs("Model preview is not enabled yet");
        }


        static void handleClick_MissionArea(TouchInfo info, TouchPhase phase)
        {
            if (phase == TouchPhase.Began)
            {
                UIFunctionalityHelper.showMissionArea();
             
                // The left flag is set independently, while middle takes precedence over right. A
                // left-plus-right press therefore sets both lmbTouched and yawingCamera.
                if (info.LeftTouched)
                {
                    UIFunctionalityHelper.lmbTouched = true;
                }
                if (info.MiddleTouched)
                {
                    UIFunctionalityHelper.pitchingCamera = true;
                }
                else if (info.RightTouched)
                {
                    UIFunctionalityHelper.yawingCamera = true;
                }
            }
            else if (phase == TouchPhase.Ended)
            {
                // On release, all three flags are cleared, whichever button was released.
                if (UIFunctionalityHelper.lmbTouched == true)
                {
                    UIFunctionalityHelper.lmbTouched = false;
                }
                if (UIFunctionalityHelper.pitchingCamera == true)
                {
                    UIFunctionalityHelper.pitchingCamera = false;
                }
                if (UIFunctionalityHelper.yawingCamera == true)
                {
                    UIFunctionalityHelper.yawingCamera = false;
                }
            }
        }
    }
}
