/*
 * Keeps one tutorial canvas on screen at a time and carries it from display to completion.
 * TryShowMenuTutorial checks the asset's menu tutorials against per-index saved flags. It either
 * shows the first eligible one through ShowMenuTutorial or records it for GetTutorialPanel. Input
 * then flows through StartWaitingForInput, InputReceived and TriggerTutorialDone to Done. Shared
 * state is tutorialCanvas (non-null while a tutorial shows), the pending triggerType, tutorialId,
 * waitForSwipe and a display timer that Update counts down each frame.
 */
using Firebase.Analytics;
using Prirarix;
using Prirarix.Base;
using Prirarix.UserDataHandling;
using MEC;
using UnityEngine;
using static TutorialAsset;

[DisallowMultipleComponent]
public class TutorialSystem : MonoBehaviour
{
    public static TutorialSystem instance;

    public static TutorialSystem GetOrCreateInstance
    {
        get
        {
            // Looks for an existing component before making a new GameObject; AddComponent runs
            // Awake, which already sets instance.
            if (instance == null)
            {
                instance = FindObjectOfType<TutorialSystem>();
                if (instance == null)
                {
                    instance = new GameObject("TutorialSystem").AddComponent<TutorialSystem>();
                }
            }

            return instance;
        }
    }

    public TutorialAsset tutorialAsset;
    [System.NonSerialized] public UiCanvas_Tutorial tutorialCanvas;
    [System.NonSerialized] public Enums.SWIPETYPE waitForSwipe = Enums.SWIPETYPE.None;
    [System.NonSerialized] public float minimumDisplayTimeLeft;
    [System.NonSerialized] public GLOBALTYPE triggerType;
    [System.NonSerialized] public int tutorialId = -1;
    [System.NonSerialized] public bool waitForTutorialPanel;

    [System.NonSerialized] public CoroutineHandle collectableInfoHandle;
    [System.NonSerialized] public CoroutineHandle glideTutorialHandle;
    [System.NonSerialized] public CoroutineHandle stuntTutorialHandle;

    #region Unity functions
    private void OnDestroy()
    {

        if (tutorialCanvas != null)
        {
            tutorialCanvas.CancelTutorials();
        }
    }

    private void Awake()
    {
        // The last component to wake becomes the instance; DisallowMultipleComponent only blocks
        // duplicates on one GameObject.
        instance = this;
    }

    void Update()
    {
        // Not floored at zero, so it goes negative; readers test for <= 0.
        minimumDisplayTimeLeft -= Time.deltaTime;
    }
    #endregion

    public void CancelAllTutorials()
    {
        if (tutorialCanvas != null)
        {
            tutorialCanvas.SkipTutorial();
        }
    }

    // Call when tutorial is skipped or completed
    public void Done()
    {
        if (tutorialCanvas == null) //tutorial skipped is called unnecessarily at the end of levels
        {
            return;
        }

        // tutorialId indexes tutorialAsset.tutorials here, so it must be valid for that array when
        // the flag is set; id 0 also logs tutorial_begin just before tutorial_complete.
        if (tutorialCanvas.shouldCompleteTutorialAnalytics)
        {
            PlayerDataManager manager = PlayerDataManager.GetOrCreateInstance;
            if (tutorialId == 0)
            {
                FirebaseAnalytics.LogEvent("tutorial_begin");
            }
            FirebaseAnalytics.LogEvent("tutorial_complete", "name", tutorialAsset.tutorials[tutorialId].name);
        }

        // Hiding and dropping the canvas marks that no tutorial is shown, which the null checks
        // elsewhere rely on.
        tutorialCanvas.gameObject.SetActive(false);
        tutorialCanvas = null;
        waitForSwipe = Enums.SWIPETYPE.None;
        triggerType = GLOBALTYPE.None;
        tutorialId = -1;
        waitForTutorialPanel = false;
    }

    public void StartWaitingForInput(GLOBALTYPE triggerType, bool allowSkipping = true)
    {
        // A trigger the tutorial does not list is ignored. A listed one arriving while another is
        // pending still replaces it, but does not restart the minimum display time: with A pending
        // and listed B arriving, triggerType becomes B and the timer is left as it was.
        if (!tutorialCanvas.tutorial.triggerType.Contains(triggerType) || this.triggerType != GLOBALTYPE.None)
        {
            allowSkipping = false;
            if (!tutorialCanvas.tutorial.triggerType.Contains(triggerType)) return;
        }
        
        // Restarting the timer needs both the canvas setting and the caller's flag.
        if (tutorialCanvas.allowSkippingNonTrigger && allowSkipping)
        {
            minimumDisplayTimeLeft = tutorialCanvas.triggerToTriggerMinTime;
        }

        this.triggerType = triggerType;
    }

    // Done waiting for input. Continue the tutorial as normal.
    public void TriggerTutorialDone(GLOBALTYPE triggerType)
    {
        // Ignored unless it matches the pending trigger; with nothing pending, GLOBALTYPE.None
        // matches.
        if (this.triggerType != triggerType) return;

        minimumDisplayTimeLeft = 0;
        this.triggerType = GLOBALTYPE.None;
        // Each text's parent goes back to the pool with the same index, so pools needs at least as
        // many entries as objectText.
        for (int i = 0; i < tutorialCanvas.objectText.Length; i++)
        {
            tutorialCanvas.objectText[i].transform.parent.SetParent(tutorialCanvas.pools[i]);
            tutorialCanvas.objectText[i].gameObject.SetActive(false);
        }

        GameDataManager.ClearQueuedTutorial();
        Done();
    }
    // Acknowledge input
    public void InputReceived(bool force)
    {
        // Return if no tutorial is waiting for input and the minimum display time is over,
        // or if no tutorial is shown
        if (this.triggerType == GLOBALTYPE.None && minimumDisplayTimeLeft <= 0 || tutorialCanvas == null)
        {
            return;
        }

        // For a swipe tutorial, the first input only reveals the gesture, saves the finger's start
        // position and restarts the timer; a later input finishes the tutorial.
        if (waitForSwipe != Enums.SWIPETYPE.None)
        {
            tutorialCanvas.swipeGesture.gameObject.SetActive(true);
            tutorialCanvas.triggerGlideEnd = PlayerInputManager.LastFingerBeginPosition;
            minimumDisplayTimeLeft = tutorialCanvas.swipeMinTime;
            waitForSwipe = Enums.SWIPETYPE.None;
        }
        else
        {
            // Both branches pass the pending trigger itself, so the match check in
            // TriggerTutorialDone passes and the tutorial finishes.
            if (!tutorialCanvas.IsMenuTriggerAtIndexComplete(0))
            {
                TriggerTutorialDone(this.triggerType);
            }
            else
            {
                TriggerTutorialDone(this.triggerType);
            }
        }
    }
    public void GetTutorialPanel()
    {
        // tutorialId >= 0 is tested before indexing, so the reset value -1 never reaches the array
        // lookup.
        if (tutorialCanvas == null && tutorialId >= 0 && tutorialAsset.menuTutorials[tutorialId].containerType == ViewPortUI.ContainerType.Screen &&
            ViewPortUI.CheckIfPanelIsActive() && MenuManager.CurrentScreenEnum == ViewPortUI.ViewPortScreens.MAINMENU)
        {
            TryShowMenuTutorial(PlayerDataManager.GetOrCreateInstance.tutorialSave);
        }
    }
    
    #region Menu tutorial functions
    // Triggers any tutorials with triggertype menu. 
    public void TryShowMenuTutorial(IntValueFlag tutorialSaveValue)
    {
        // The first eligible tutorial in array order wins; the method returns right after handling
        // it.
        for(int i=0;i < tutorialAsset.menuTutorials.Length; i++)
        {
            TutorialAsset.MenuTutorial tutorial = tutorialAsset.menuTutorials[i];

            // Check if tutorial is to be triggered based on settings and tutorial data
            switch (tutorial.triggerType)
            {
                case MenuTutorial.TutorialTrigger.Enum:
                    if (tutorial.triggerBool) // so it can be done in performance panel
                    {
                        if (!tutorialSaveValue.GetValue(i)) // tutorial not triggered
                        {
                            // Rows are sized by labels.Count and filled from targetEnums until the
                            // first null entry, leaving later rows null; targetEnums must not be
                            // longer than labels.
                            Transform[][] targetTransforms = new Transform[tutorial.labels.Count][];
                            for (int j = 0;j < tutorial.targetEnums.Count;j++)
                            {
                                if(tutorial.targetEnums[j] == null)
                                {
                                    break;
                                }

                                targetTransforms[j] = tutorial.targetEnums[j].GetTransform();
                            }

                            ShowMenuTutorial(targetTransforms, tutorial);
                            // Only Screen tutorials are saved as done here, so Panel tutorials can
                            // show again.
                            if (tutorial.containerType == ViewPortUI.ContainerType.Screen)
                                tutorialSaveValue.SetValueTrue(i); // Mark tutorial as done

                            tutorialId = i;
                            waitForTutorialPanel = false;

                            return;
                        }
                    }
                    break;
                case MenuTutorial.TutorialTrigger.Page:
                case MenuTutorial.TutorialTrigger.Event:
                    if (tutorial.triggerEnum.Equals(MenuManager.CurrentScreenEnum))
                    {
                        // Page and Event tutorials are marked done and recorded here but not
                        // shown; waitForTutorialPanel is set for them.
                        if (!tutorialSaveValue.GetValue(i)) // tutorial not triggered
                        {
                            tutorialSaveValue.SetValueTrue(i); // Mark tutorial as done

                            tutorialId = i;
                            waitForTutorialPanel = true;

                            return;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    void ShowMenuTutorial(Transform[][] targetTransforms, TutorialAsset.MenuTutorial tutorial) // works on menu
    {
        // Replaces any running tutorial instead of stacking a second canvas.
        if (tutorialCanvas != null) // tutorial running
        {
            CancelAllTutorials();
        }

        // Get parent from viewport if tutorial is in a panel
        Transform parent = tutorial.containerType == ViewPortUI.ContainerType.Panel ? ViewPortUI.GetCurrentActiveSubPanel().panelTransform :
                           UiCanvasMenuTutorial.GetCanvas().transform;

        // Create tutorial canvas
        tutorialCanvas = Instantiate(tutorialAsset.menuTutorialPrefab, parent).GetComponentInChildren<UiCanvasMenuTutorial>();
        
        // Move tutorial container to top of the list
        tutorialCanvas.transform.parent.SetAsLastSibling();

        waitForSwipe = tutorial.waitForSwipe;
        tutorialCanvas.swipeGesture.transform.localRotation = Quaternion.Euler(0,0, tutorial.sspankRotation);
        tutorialCanvas.swipeGesture.transform.parent.localRotation = Quaternion.Euler(0, 0, tutorial.swipeRotation);
        tutorialCanvas.swipeGesture.transform.parent.localPosition = tutorial.swipeOffset;
        
        // The gesture stays hidden until the first InputReceived; tutorials without a swipe
        // instead set allowSkippingNonTrigger, which StartWaitingForInput checks.
        if(waitForSwipe != Enums.SWIPETYPE.None)
        {
            tutorialCanvas.swipeGesture.gameObject.SetActive(false);
            waitForSwipe = tutorial.waitForSwipe;
        }
        else
        {
            tutorialCanvas.allowSkippingNonTrigger = true;
        }

        // Call canvas to create menu tutorial popups
        tutorialCanvas.CreateMenuTutorial(targetTransforms, tutorial);
    }
    #endregion
}
