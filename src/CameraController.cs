/*
 * Runs the scene's cameras. A single instance registers itself in Awake, caches the main camera,
 * its Cinemachine brain and baseline values such as the runner camera's field of view, then
 * switches off the menu and runner cameras. Views change through SetCameraActive, which drops
 * every found virtual camera to the low priority and raises the chosen one so the brain blends to
 * it, with the blend set picked by camera name. Each LateUpdate reads the resulting ActiveCamera
 * name to show either the run or the space background. Shake requests become duration, power and
 * frequency presets, scaled by the current level block's difficulty and handed to a shaker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cinemachine;
using UnityEngine;
using MEC;

public class CameraController : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake with no check for an earlier value, so the most recently awakened
    /// controller replaces any other.
    /// </summary>
    public static CameraController instance { get; private set; }

    public Camera mainCamera;
    [Obsolete("This field is obsolete and will be removed in future updates")]
    public TargetFollower RunningCameraDolly;
    public SmartFollower RunningCamera;
    public MenuCameras menuCameras;

    public CinemachineVirtualCamera BasicRunner_Cam_1;

    public CinemachineBlenderSettings cutAllBlends;
    public CinemachineBlenderSettings defaultCustomBlends;
    [NonSerialized] public CinemachineVirtualCamera ActiveCamera;
    [NonSerialized] public CinemachineVirtualCamera PrevCamera;
    [NonSerialized] public CinemachineBrain cinemachineBrain;

    [NonSerialized] public Vector3 FirstPersonRunningPos;
    [NonSerialized] public Vector3 FirstPersonSlidingPos;
    [NonSerialized] public Vector3 mainCamOriginPos;
    [NonSerialized] public Material mainCamOriginalBgMat;
    [Space(10)]
    public GameObject runBackground;
    public GameObject spaceBackground;


    public TransformLerp earthPreparationLerp;
    public TransformLerp spacePreparationLerp;
    public TransformLerp earthMovementLerp;

    /// <summary>
    /// ResetPriority puts every found virtual camera at 9 and SetCameraActive lifts the target to
    /// 11; the brain goes live on the highest priority, so highPrio must stay above lowPrio for a
    /// switch to take effect.
    /// </summary>
    [NonSerialized] public readonly int lowPrio = 9;
    [NonSerialized] public readonly int highPrio = 11;

    [NonSerialized] public readonly float sustainTime = 0.05f;
    [NonSerialized] public readonly float amplitudeGain = 8;
    [NonSerialized] public readonly float decayTime = 0.75f;

    /// <summary>
    /// Captured once in Awake from BasicRunner_Cam_1 and written back to that lens by
    /// SetCameraActive and StopZoom, which undoes any zoomed field of view.
    /// </summary>
    [NonSerialized] public float defaultFOV;
    /// <summary>
    /// Both rotation defaults are read in Awake from the follower's camXPosOffset and
    /// camYPosOffset.
    /// </summary>
    [NonSerialized] public float defaultXRotation;
    [NonSerialized] public float defaultYRotation;
    [NonSerialized] public float currentFOV;

    [NonSerialized] CoroutineHandle zoomHandle;
    [NonSerialized] private bool zoomActive;

    [NonSerialized] List<CinemachineVirtualCamera> zoomCams;

    [NonSerialized] public SignalSourceAsset[] cinemachineSignalSources;

    public List<GameObject> LeftStickyPoints;
    public List<GameObject> RightStickyPoints;
    private bool timeScaleIgnored;


    void Awake()
    {
        instance = this;

        // Replaces any inspector value with the first child camera; the lines below expect that
        // camera to carry both a CinemachineBrain and a Skybox component.
        mainCamera = GetComponentInChildren<Camera>();
        cinemachineSignalSources = Resources.LoadAll<SignalSourceAsset>("Signals");
        StartCoroutine(LoadSignalSources());


        // DisableAllCameras uses menuCameras and BasicRunner_Cam_1, so both must be assigned
        // before Awake runs.
        DisableAllCameras();
        RunningCameraDolly.gameObject.SetActive(false);
        RunningCamera.gameObject.SetActive(false);

        // Must be cached before any SetCameraActive call, because that method writes the brain's
        // custom blends.
        cinemachineBrain = mainCamera.GetComponent<CinemachineBrain>();

        mainCamOriginPos = mainCamera.transform.localPosition;
        mainCamOriginalBgMat = mainCamOriginalBgMat = mainCamera.GetComponent<Skybox>().material;

        defaultXRotation = RunningCamera.camXPosOffset;
        defaultYRotation = RunningCamera.camYPosOffset;
        defaultFOV = BasicRunner_Cam_1.m_Lens.FieldOfView;

        LeftStickyPoints = new List<GameObject>();
        RightStickyPoints = new List<GameObject>();

        // Each line searches the scene on its own; with no MenuProgressUI present the
        // null-conditional yields null and overwrites whatever the inspector held.
        earthPreparationLerp = FindObjectOfType<MenuProgressUI>()?.earthPreparationLerp;
        spacePreparationLerp = FindObjectOfType<MenuProgressUI>()?.spacePreparationLerp;
        earthMovementLerp = FindObjectOfType<MenuProgressUI>()?.earthMovementLerp;
        timeScaleIgnored = false;
    }

    void LateUpdate()
    {
        // Runs after every Update, so it sees the camera chosen earlier in the same frame; names
        // outside the two branches leave both backgrounds as they are.
        if (ActiveCamera == null)
            return;
        if (ActiveCamera.name == "CharacterCam" || ActiveCamera.name == "FPCamRunning"
                                                || ActiveCamera.name == "FPCamSliding")
        {
            //Attention : For making the character selection menu work we changed that these gameobject's active state become true each frame
            runBackground.SetActive(true);
            spaceBackground.SetActive(false);
        }
        else if (ActiveCamera.name == "MenuCam_1")
        {
            //Attention : For making the character selection menu work we changed that these gameobject's active state become false each frame
            runBackground.SetActive(false);
            spaceBackground.SetActive(true);
        }
    }

    [Obsolete]
    public void SetCameraDefaults(float newFOV, float newXRotation)
    {
    }

    public void MoveCameraToLane(int lane, MainCharacterController character)
    {
        // Only the lane index is stored on the follower; the character argument is not read here.
        RunningCamera.targetLane = lane;
    }

    #region Cameras activations

    /// <summary>
    /// when move right and left
    /// </summary>
    [Obsolete("This function is obsolete and will be removed in future updates")]
    public void ActivateLookUpCamera(MainCharacterController character)
    {
    }
    /// <summary>
    /// when falling
    /// </summary>
    [Obsolete("This function is obsolete and will be removed in future updates")]
    public void ActivateLookDownCamera(MainCharacterController character)
    {
    }
    /// <summary>
    /// when boost color 
    /// </summary>
    [Obsolete("This function is obsolete and will be removed in future updates")]
    public void ActivateLookAtDistanceCamera(MainCharacterController character)
    {
    }
    [Obsolete("This function is obsolete and will be removed in future updates")]
    public void ActivateFirstPersonRunningCamera(MainCharacterController character)
    {
    }
    [Obsolete("This function is obsolete and will be removed in future updates")]
    public void ActivateFirstPersonSlidingCamera(MainCharacterController character)
    {
    }
    public void ActivateMainMenuCamera()
    {
        // Passes null for the character because SetCameraActive never reads that argument.
        SetCameraActive(menuCameras.MainMenuCamera, null);
    }
    public void ActivateMenuCharacterCamera()
    {
        SetCameraActive(menuCameras.MenuCharacterCamera, null);
    }
    public void ActivateMenuMissionCompleteCamera()
    {
        SetCameraActive(menuCameras.MenuMissionCompleteCamera, null);
    }

    public void DisableMenuCameras()
    {
        menuCameras.gameObject.SetActive(false);
    }

    public void EnableMenuCameras()
    {
        menuCameras.gameObject.SetActive(true);
    }

    public void DisableAllCameras()
    {
        //deactivate all cameras 
        menuCameras.gameObject.SetActive(false);
        BasicRunner_Cam_1.enabled = false;
    }
    #endregion

    public void ResetPriority()
    {
        // FindObjectsOfType returns only active objects, so a camera whose object is inactive
        // keeps whatever priority it last had.
        foreach (var cam in FindObjectsOfType<CinemachineVirtualCameraBase>())
        {
            cam.Priority = lowPrio;
        }
    }
    public void SetCameraActive(CinemachineVirtualCamera targetCamera, MainCharacterController character)
    {
        // PrevCamera must be copied before ActiveCamera is overwritten, or it would just hold the
        // new target.
        PrevCamera = ActiveCamera;
        ActiveCamera = targetCamera;

        // Restoring the default blends first means only the CharacterCam branch ends with cut
        // blends; without this, every later switch would also cut.
        cinemachineBrain.m_CustomBlends = defaultCustomBlends;
        ResetPriority();

        // The runner camera is matched by name against the assigned field, and the null check lets
        // scenes without that field fall through to the other names.
        if (BasicRunner_Cam_1 != null && targetCamera.name == BasicRunner_Cam_1.name)
        {
            targetCamera.Priority = highPrio;
            targetCamera.m_Lens.FieldOfView = defaultFOV;
        }
        else if (targetCamera.name == "RunningCamera")
        {
            targetCamera.Priority = highPrio;
            // This camera always gets a fixed field of view of 60, unlike the runner camera, which
            // gets defaultFOV.
            targetCamera.m_Lens.FieldOfView = 60;
        }
        else if (targetCamera.name == "RC_LookUp_Cam")
        {
            targetCamera.Priority = highPrio;
        }
        else if (targetCamera.name == "RC_LookDown_Cam")
        {
            targetCamera.Priority = highPrio;
        }
        else if (targetCamera.name == "RC_LookAtDistance_Cam")
        {
            targetCamera.Priority = highPrio;
        }
        else if (targetCamera.name == "FPCamRunning")
        {
            targetCamera.Priority = highPrio;
        }
        else if (targetCamera.name == "FPCamSliding")
        {
            targetCamera.Priority = highPrio;
        }
        else if (targetCamera.name == "MenuCam_1" || targetCamera.name == "MenuCamIn1")
        {
            targetCamera.Priority = highPrio;
        }
        else if (targetCamera.name == "CharacterCam")
        {
            targetCamera.Priority = highPrio;

            cinemachineBrain.m_CustomBlends = cutAllBlends;
        }
        else if (targetCamera.name == "MissionComplete_Cam")
        {
            targetCamera.Priority = highPrio;
        }
        else
        {
            // An unknown camera is logged but stays at lowPrio from ResetPriority, so it does not
            // outrank the others, though it is still enabled below.
            Debug.LogError("an unidenfitied camera is given : " + targetCamera.name);
        }

        // Activation comes after the priority is set; an inactive object is switched on, and a
        // SmartFollower under it is re-enabled, even on inactive children, because of the true
        // argument. Awake leaves RunningCamera's object inactive.
        targetCamera.enabled = true;
        if (targetCamera.VirtualCameraGameObject.activeInHierarchy == false)
        {
            targetCamera.VirtualCameraGameObject.SetActive(true);
            SmartFollower follower = targetCamera.VirtualCameraGameObject.GetComponentInChildren<SmartFollower>(true);
            if (follower != null)
                follower.enabled = true;
        }
    }

    public bool IsRunningCameraActive
    {
        get
        {
            // True only for BasicRunner_Cam_1, not for the camera named RunningCamera.
            return ActiveCamera != null && ActiveCamera == BasicRunner_Cam_1;
        }
    }

    public void ShakeCamera(Enums.CameraShakeType cameraShakeType, float durationMultiplier = 1, float shakeMultiplier = 1, bool ignoreTimeScale = false)
    {
        CineCameraShaker cameraShaker = CineCameraShaker.Get();
        float duration = 0.2f;
        float power = 1f;
        float frequency = 1;
        // Types without a case keep the starting values of 0.2 seconds, power 1 and frequency 1.
        switch (cameraShakeType)
        {
            case Enums.CameraShakeType.SCREEN_MOVE:
                duration = 0.2f;
                power = 1f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.CHARACTER_HIT:
                duration = 0.2f;
                power = 0.5f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.PLAYER_GROUND_HIT:
                duration = 0.3f;
                power = 4f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.BARREL_HIT:
                duration = 0.25f;
                power = 2;
                frequency = 2;
                break;
            case Enums.CameraShakeType.OBJECT_BROKEN:
                duration = 0.3f;
                power = 2.5f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.ALIEN_DEAD:
                duration = 0.25f;
                power = 1f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.CHARACTER_DEAD:
                duration = 0.3f;
                power = 3f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.PLAYER_HIT:
                duration = 0.3f;
                power = 5f;
                frequency = 2;
                break;
            case Enums.CameraShakeType.PLAYER_DEAD:
                duration = 0.35f;
                power = 6f;
                frequency = 2;
                break;
            case Enums.CameraShakeType.GOT_ITEM:
                duration = 0.5f;
                power = 5f;
                frequency = 1;
                break;
            case Enums.CameraShakeType.GOT_POWER_ITEM:
                duration = 0.45f;
                power = 8f;
                frequency = 1;
                break;
        }
        // Sharpness is the same for every shake type; only duration, power and frequency vary.
        float sharpness = 8;  // more if harder
        // Power is divided, not multiplied, by the current block's difficulty: 1.05 on a Hard
        // block, 1.4 on a VeryHard one. Example: PLAYER_HIT power 5 on a VeryHard block gives
        // 5 / 1.4 ≈ 3.57. It is then multiplied by shakeMultiplier.
        if(LevelController.instance != null && LevelController.instance.currentBlock != null)
            power = power / (LevelController.instance.currentBlock.MyBlockTemplate.BlockDifficulty == Enums.BlockDifficulty.Hard ? 1.05f : LevelController.instance.currentBlock.MyBlockTemplate.BlockDifficulty == Enums.BlockDifficulty.VeryHard ? 1.4f : 1f);

        // Multipliers come last: BARREL_HIT on a Hard block with both multipliers at 2 gives
        // duration 0.25 × 2 = 0.5 and power 2 / 1.05 × 2 ≈ 3.81, at frequency 2.
        cameraShaker.ShakeOnce(duration * durationMultiplier, power * shakeMultiplier, frequency, sharpness);

    }

    public IEnumerator<float> Focus(Vector3 offset, float focusDur, float forwardSpeed, float backwardSpeed, Action onFocusAction)
    {
        yield break;
    }

    /// <summary>
    /// Runs under the MEC tag "cameraoffset", so these coroutines can be stopped together by that
    /// tag.
    /// </summary>
    public void AddOffset(Vector3 offset, float duration) => Timing.RunCoroutine(CameraOffset(offset, duration), "cameraoffset");

    IEnumerator<float> CameraOffset(Vector3 offset, float duration)
    {
        yield break;
    }

    public bool IsTransitioning
    {
        get
        {
            // Reads the brain cached in Awake, so it is only valid after Awake has run.
            return cinemachineBrain.IsBlending;
        }
    }


    public float GetDefaultBlendDuration()
    {
        // Returns the brain's default blend time, not a time from whichever custom blend set is
        // currently assigned.
        return cinemachineBrain.m_DefaultBlend.BlendTime;
    }

    public void StopZoom(bool resetCameraValues)
    {
        // With false nothing changes; with true the runner lens goes back to defaultFOV and the
        // MEC coroutine held in zoomHandle is killed.
        if (resetCameraValues)
        {
            BasicRunner_Cam_1.m_Lens.FieldOfView = defaultFOV;
            Timing.KillCoroutines(zoomHandle);
        }
    }

    [Obsolete]
    public void ZoomCamera(float targetFOV, float duration, float transitionDuration, float cameraXRotation)
    {
    }

    /// <summary>
    /// Started from Awake as a Unity coroutine; StartCoroutine runs it at once up to its yield, so
    /// the Signals assets are loaded again before Awake continues.
    /// </summary>
    public IEnumerator LoadSignalSources()
    {
        cinemachineSignalSources = Resources.LoadAll<SignalSourceAsset>("Signals");
        yield break;
    }
}
