/*
 * Builds a horizontal road of trophy-milestone buildings, each with a reward holder, fills a
 * progress bar toward the player's current milestone, and chooses which Cinemachine camera pair is
 * live. OnEnable picks a camera pair at random and starts Initialize. Initialize waits for the
 * road data, raises any reward popup, loads the buildings one by one, positions them, points the
 * camera at the building nearest the player, and tweens the bar. Update then reads the bar's fill
 * every frame to place and pulse a progress indicator along the road. World x maps to holder and
 * indicator UI x as (x + 14) × 100.
 */
using System.Collections;
using System.Collections.Generic;
using Cinemachine;
using Prirarix.Base;
using ResLoadJobs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TrophyRoadView : MonoBehaviour
{
    public Transform buildingsParent;
    public RectTransform progressCanvas;
    public Image progressBar;
    public Image progressIndicator;
    public Camera myCamera;
    public CinemachineVirtualCamera landScapeCamera;
    public CinemachineVirtualCamera portraitCamera;
    public CinemachineVirtualCamera landScapeCameraAlt;
    public CinemachineVirtualCamera portraitCameraAlt;
    public TrophyRewardTemplate rewardHolderPrefab;
    public Transform rewardHolderParent;

    /// <summary>
    /// Position of the first building. Buildings are spawned buildingGap × TROPHY_TRESHOLD_COUNT
    /// apart in x, so with a gap of 2 the building for goal index 3 stands 24 units to the right of
    /// it.
    /// </summary>
    public Vector3 buildingDefaultPosition;
    public float buildingGap;

    private float currentBuildingX = 0;

    private Transform character;
    private float buildingDistanceDifference;

    /// <summary>
    /// World x of the progress point on the road; Update recomputes it every frame and SetProgress
    /// reads it.
    /// </summary>
    private float xProgressPosition;
    private float xNearestBuilding;

    /// <summary>
    /// Pairs one loaded road building with its reward UI holder and the milestone index they belong
    /// to.
    /// </summary>
    private struct Trophy
    {
        public Transform building;
        public int trophyGoalIndex;
        public TrophyRewardTemplate rewardHolder;

        public Trophy(Transform building, TrophyRewardTemplate rewardHolder, int trophyGoalIndex)
        {
            this.building = building;
            this.trophyGoalIndex = trophyGoalIndex;
            this.rewardHolder = rewardHolder;
        }

        public void DestroyTrophy()
        {
            GameObject.Destroy(building.gameObject);
            GameObject.Destroy(rewardHolder.gameObject);
        }

        /// <summary>
        /// Moves the building to world x and keeps its UI holder aligned with the same mapping used
        /// elsewhere: UI x = (x + 14) × 100, so x = -10 lands at 400.
        /// </summary>
        public void SetX(float x)
        {
            Vector3 pos = building.position;
            pos.x = x;
            building.position = pos;

            Vector3 uiPos = rewardHolder.transform.localPosition;
            uiPos.x = (x - -14) * 100;
            rewardHolder.transform.localPosition = uiPos;
        }
    }

    /// <summary>
    /// ClearAndInstantiateBuildings fills this in milestone order, so list position matches
    /// trophyGoalIndex, and Initialize indexes it by goal index.
    /// </summary>
    private List<Trophy> trophies = new List<Trophy>();
    private TrophyRoadAsset trophyAsset;

    /// <summary>
    /// Selects which camera pair SetCameraPriority leaves eligible; it is chosen at random every
    /// time the view is enabled.
    /// </summary>
    private bool altCamera;

    private bool focused = false;

    private float currentCameraX = 0;

    /// <summary>
    /// The running camera tween, kept so that a new move can stop the previous one first.
    /// </summary>
    private Coroutine scrollRoutine;
    private const int TROPHY_TRESHOLD_COUNT = 4;

    #region LOOK/MOTION

    private void OnEnable()
    {
        altCamera = UnityEngine.Random.Range(0, 2) == 1;
        StartCoroutine(Initialize());
    }

    private void OnDestroy()
    {
        // Cancels every pending prefab job of the shared loader when the view is destroyed.
        ResLoadJobs.Prefab.CancelAll();
    }

    private void Update()
    {
        // Nothing runs until Initialize has assigned the road asset.
        if (trophyAsset != null)
        {
            buildingDistanceDifference = GetBuildingsDistance();
            // Converts the covered distance back into a road x. For example, bounds 24 wide with a
            // fill of 0.5 give 12, which with a gap of 2 is 6 units right of the first building's
            // x.
            xProgressPosition = (buildingDistanceDifference / buildingGap) + buildingDefaultPosition.x;

            Vector3 progressUIpos = progressIndicator.GetComponent<RectTransform>().localPosition;
            progressUIpos.x = (xProgressPosition - -14) * 100;

            Vector3 progressUIScale = progressIndicator.rectTransform.localScale;
            // The indicator pulses vertically between scale 0.6 and 1.0, completing one cycle
            // every 16π seconds, about 50 s.
            progressUIScale.y = 0.8f - 0.2f * Mathf.Sin(Time.time / 8f);
            progressIndicator.rectTransform.localScale = progressUIScale;

            progressIndicator.GetComponent<RectTransform>().localPosition = progressUIpos;
        }
    }

    public void SetProgress()
    {

        foreach (var item in trophies)
        {
            TrophyRewardTemplate rt = item.rewardHolder;

            // Holders are reset to a fixed rotation before the trophies are repositioned.
            rt.basicHolder.transform.rotation = Quaternion.Euler(90, 0, -90);
        }

        foreach (var trophy in trophies)
        {
            // Places each building, and its holder through SetX, at goalIndex ×
            // TROPHY_TRESHOLD_COUNT × buildingGap, measured from world x 0.
            trophy.SetX(trophy.trophyGoalIndex * TROPHY_TRESHOLD_COUNT * buildingGap);
        }
        // The progress x goes through the (x + 14) × 100 mapping before being passed to a
        // non-instant camera move; the focus priorities are applied afterwards.
        SetCameraX((xProgressPosition - -14) * 100, false);
        SetCameraPriority();
    }

    private void CheckReachedGoals()
    {
        if (LoginRewardView.trophyMilestones == null || LoginRewardView.trophyMilestones.Length == 0) return;

        TrophyGoal[] goals = LoginRewardView.trophyMilestones;

        int milestoneCount = goals.Length;

        UnlockOffer unlockOffer = OfferBoard.I.GetUnlockOfferByTypeIndex((int)ProgressType.Trophy);

        if (!OfferBoard.I.CheckUnlockOfferDone((int)ProgressType.Trophy))
        {
            double goalVal = unlockOffer == null ? 0 : unlockOffer.GetGoalVal(0);
            if (LoginRewardView.trophyCount >= goalVal)
            {
                OfferBoard.I.SetDoneAndShowNotification(0);
            }
        }



        if (milestoneCount == trophies.Count) return;

        int goalIndex = GetGoalIndex(LoginRewardView.trophyCount);

        if (TrophiesContains(goalIndex))
        {
            trophies[goalIndex].rewardHolder.gameObject.SetActive(true);
        }

        StartCoroutine(UpdateProgress((GetProgressPercentage(goals[goalIndex].likeCount, LoginRewardView.trophyCount) + goalIndex) / milestoneCount));
    }

    /// <summary>
    /// Recenters on the building nearest the player's left: the bar tweens up toward that
    /// building's x divided by 4, and the camera jumps there.
    /// </summary>
    public void FixView()
    {
        float calculatedX = GetNearestBuildingHorizontal(character.position).position.x;
        StartCoroutine(UpdateProgress(calculatedX / 4f));
        SetCameraX(calculatedX);
    }

    #endregion

    #region INSTANTIATING

    /// <summary>
    /// Startup sequence run from OnEnable; each step depends on the data or objects produced by the
    /// step before it.
    /// </summary>
    IEnumerator Initialize()
    {

        // If the road data isn't loaded yet, this requests it and polls at the end of each frame
        // until it arrives, with no timeout.
        if (LoginRewardView.TrophyRewardRoad.Count == 0)
        {
            LoginRewardView.LoadTrophyRewardRoad(this);
            while (LoginRewardView.TrophyRewardRoad.Count == 0)
            {
                yield return new WaitForEndOfFrame();
            }
        }
        trophyAsset = LoginRewardView.TrophyRewardRoad.key1;

        TrophyGoal[] goalsBeforeCleaning = LoginRewardView.trophyMilestones;


        int milestoneCount = goalsBeforeCleaning.Length;

        // For example, milestones of 10, 20 and 30 with 15 trophies give index 1.
        int goalIndex = GetGoalIndex(LoginRewardView.trophyCount);

        // Any reward popup is raised before the buildings start loading.
        RewardPopUp();

        yield return ClearAndInstantiateBuildings(goalIndex);

        yield return null;
        SetProgress();
        yield return null;
        yield return null;

        character = GameView.I.pController.player;
        float calculatedX = GetNearestBuildingHorizontal(character.position).position.x;
        // This tween runs synchronously until its first yield and is stopped right below. It
        // therefore moves the fill at most one step, or snaps the fill to its target if the bar is
        // already at or past it.
        Coroutine nearestProgress = StartCoroutine(UpdateProgress(calculatedX / 4f));
        SetCameraX(calculatedX);

        // Reveals the current goal's holder, since ClearAndInstantiateBuildings left only the
        // first holder visible.
        trophies[goalIndex].rewardHolder.gameObject.SetActive(true);
        StopCoroutine(nearestProgress);
        // Final bar target is (trophies / (goal + 1) + goalIndex) / milestone count. For example,
        // a goal of 20, 15 trophies, index 1 and three milestones give 15/21 ≈ 0.714, then (0.714
        // + 1) / 3 ≈ 0.571.
        StartCoroutine(UpdateProgress((GetProgressPercentage(goalsBeforeCleaning[goalIndex].likeCount, LoginRewardView.trophyCount) + goalIndex) / milestoneCount));
    }

    bool instantiatingBuildings = false;
    bool initialized = false;

    /// <summary>
    /// Rebuilds the road one building at a time; on any run after the first, the existing buildings
    /// and holders are destroyed beforehand.
    /// </summary>
    IEnumerator ClearAndInstantiateBuildings(int goalIndex)
    {
        if (initialized)
        {
            foreach (var item in trophies)
            {
                item.DestroyTrophy();
            }
            trophies.Clear();
        }
        TrophyGoal[] goals = LoginRewardView.trophyMilestones;

        // Each iteration raises the flag, starts one async load and waits at end of frame until
        // the load's callback clears the flag. Loads therefore never overlap, and trophies are
        // added in milestone order.
        for (int i = 0; i < goals.Length && instantiatingBuildings == false; i++)
        {
            // Copied so the callback captures this iteration's index rather than the loop
            // variable.
            int index = i;
            instantiatingBuildings = true;
            InstantiateBuildings(goalIndex, (int)goals[i].likeCount).Finished(job =>
            {

                GameObject instantiatedObject = job.instantiatedObject;

                Vector3 newPos = new Vector3(buildingDefaultPosition.x + buildingGap * index * TROPHY_TRESHOLD_COUNT, buildingDefaultPosition.y, buildingDefaultPosition.z);
                instantiatedObject.transform.position = newPos;
                TrophyRewardTemplate rt = CreateRewardVisuals(index, newPos.x, (int)goals[index].likeCount);
                // Only the first trophy's holder starts out visible.
                if (trophies.Count == 0)
                {
                    rt.gameObject.SetActive(true);
                }
                else
                {
                    rt.gameObject.SetActive(false);
                }


                Trophy trophy = new Trophy(instantiatedObject.transform, rt, index);
                trophies.Add(trophy);
                instantiatingBuildings = false;
            });
            while (instantiatingBuildings)
            {
                yield return new WaitForEndOfFrame();
            }
        }
        initialized = true;
    }

    /// <summary>
    /// Loads a milestone's building prefab from PREFABS/Roads, parented to buildingsParent and
    /// turned -45° in y. The asset chooses the file from the like count, whether premium progress
    /// is claimed, and whether the trophy unlock offer is done.
    /// </summary>
    ResLoadJobs.InstantiatePrefab InstantiateBuildings(int currentGoalIndex, int likeCount)
    {
        bool ticketClaimed = ProgressManager.I.CheckProgressPremium(ProgressType.Trophy);
        bool ticketUnlocked = OfferBoard.I.CheckUnlockOfferDone((int)ProgressType.Trophy);

        return (ResLoadJobs.InstantiatePrefab)ResLoadJobs.Prefab.Instantiate(
                                    buildingsParent,
                                    path: System.IO.Path.Combine("PREFABS", "Roads", trophyAsset.GetTrophyPath(likeCount, ticketClaimed, ticketUnlocked)),
                                    posY: 0,
                                    rotY: -45
                                    );
    }

    private bool TrophiesContains(int index)
    {
        foreach (var item in trophies)
        {
            if (item.trophyGoalIndex == index) return true;
        }
        return false;
    }

    /// <summary>
    /// Eases the bar upward by 2% of the remaining gap every 0.01 s, then snaps it to the target;
    /// from 0 toward 0.5 it goes 0.01, 0.0198, and so on. If the bar already meets or exceeds the
    /// target, it is set to the target at once, which can lower it.
    /// </summary>
    IEnumerator UpdateProgress(float percentageTarget)
    {

        while (progressBar.fillAmount < percentageTarget)
        {

            float previousFill = progressBar.fillAmount;
            progressBar.fillAmount = Mathf.Lerp(progressBar.fillAmount, percentageTarget, 0.02f);
            // Stops once float precision no longer lets the fill change, so the loop cannot keep
            // running just below the target.
            if (progressBar.fillAmount == previousFill) break;

            yield return new WaitForSeconds(0.01f);

        }

        progressBar.fillAmount = percentageTarget;

    }

    /// <summary>
    /// A pending reward popup takes precedence. Otherwise, a no-reward popup appears when the
    /// trophy unlock offer is done but premium progress has not been claimed.
    /// </summary>
    void RewardPopUp()
    {
        if (LoginRewardView.isRewardShowPending)
        {
            GenericPopup.TrophyRewardPopUp(Loc.ID.trophyRace_holdOn, Loc.ID.trophyRace_reward1, Loc.ID.ok, (x) =>
            {
                LoginRewardView.isRewardShowPending = false;
                GenericPopup.ClosePopup();
                // On closing, claimed premium progress marks unlock offer 1 done and shows its
                // notification.
                if (ProgressManager.I.CheckProgressPremium(ProgressType.Trophy)) OfferBoard.I.SetDoneAndShowNotification(1);
            });
            // The flag is also cleared here, not only in the callback, so a later call skips this
            // branch even before the popup is closed.
            LoginRewardView.isRewardShowPending = false;
        }
        else if (OfferBoard.I.CheckUnlockOfferDone((int)ProgressType.Trophy) && !ProgressManager.I.CheckProgressPremium(ProgressType.Trophy))
        {
            GenericPopup.TrophyRewardPopUp(Loc.ID.trophyRace_reward, Loc.ID.trophyRace_noReward, Loc.ID.ok, (x) =>
            {
                GenericPopup.ClosePopup();
            });
        }
    }
    #endregion

    #region CAMERA RELATED

    public void SetFocus(bool focused)
    {
        this.focused = focused;

        this.SetCameraPriority();
    }

    /// <summary>
    /// Cinemachine makes the highest-priority active virtual camera live; focused pairs get 11,
    /// unfocused ones 9.
    /// </summary>
    private void SetCameraPriority()
    {
        bool Vertical = Utils.IsVerticalFormatRot;

        if (focused)
        {
            this.portraitCamera.Priority = 11;
            this.landScapeCamera.Priority = 11;
            this.portraitCameraAlt.Priority = 11;
            this.landScapeCameraAlt.Priority = 11;
        }
        else
        {
            this.portraitCamera.Priority = 9;
            this.landScapeCamera.Priority = 9;
            this.portraitCameraAlt.Priority = 9;
            this.landScapeCameraAlt.Priority = 9;
        }
        // Whichever pair altCamera selects keeps the focus priority, the other gets 9.
        this.landScapeCamera.Priority = altCamera ? 9 : this.landScapeCamera.Priority;
        this.portraitCamera.Priority = altCamera ? 9 : this.portraitCamera.Priority;

        this.landScapeCameraAlt.Priority = altCamera ? this.landScapeCameraAlt.Priority : 9;
        this.portraitCameraAlt.Priority = altCamera ? this.portraitCameraAlt.Priority : 9;
    }

    IEnumerator ScrollTrophyView()
    {
        yield return new WaitForSeconds(0.7f);
        int buildingPos = UnityEngine.Random.Range(0, 3);

        for (int i = 0; i < 14; i++)
        {
            SetCameraToNextBuilding(buildingPos == 0);
            buildingPos = (buildingPos + 1) % 4;

            yield return new WaitForSeconds(0.7f);

            if (i == 3)
            {
                this.altCamera = !this.altCamera;

                this.SetCameraPriority();
            }

        }

    }

    private void SetCameraToNextBuilding(bool instant = false)
    {
        Transform building = GetRightTrophy().building;

        SetCameraX(building.position.x, instant);
    }

    /// <summary>
    /// An instant move stops any running tween and sets x directly. Otherwise the previous tween is
    /// stopped and a 0.1 s InOutQuad tween starts from the camera's current x. Each tween step
    /// re-reads the camera position so that only x changes.
    /// </summary>
    private void SetCameraX(float x, bool instant = true)
    {
        currentCameraX = myCamera.transform.position.x;

        Vector3 pos = myCamera.transform.position;

        if (instant)
        {
            if (scrollRoutine != null)
            {
                StopCoroutine(scrollRoutine);
            }
            pos.x = x;
            myCamera.transform.position = pos;
            return;
        }

        if (scrollRoutine != null)
        {
            StopCoroutine(scrollRoutine);
        }

        scrollRoutine = StartCoroutine(Tweener.MoveValue(currentCameraX, x, 0.1f, (orientation) =>
       {
           pos = myCamera.transform.position;
           pos.x = (float)orientation;
           myCamera.transform.position = pos;
       }, Tweener.EaseType.InOutQuad));
    }
    #endregion

    /// <summary>
    /// Spawns a milestone's UI holder. Basic reward sprite and amount come from the first road
    /// asset, premium ones from the second. The premium part is shown only if the second asset
    /// exists and its premiumPartTrophyMileStone is at or below the like count, so 50 against a
    /// milestone of 80 shows it.
    /// </summary>
    private TrophyRewardTemplate CreateRewardVisuals(int goalIndex, float xPosition, int likeCount)
    {
        TrophyRewardTemplate rt = Instantiate(rewardHolderPrefab, rewardHolderParent);

        int premiumMileStone = LoginRewardView.TrophyRewardRoad.key1.GetReward(goalIndex).premiumPartTrophyMileStone;

        rt.basicHolder.transform.rotation = Quaternion.Euler(90, 0, -90);

        bool sameOrBefore = premiumMileStone <= likeCount;

        if (LoginRewardView.TrophyRewardRoad.key2 != null && sameOrBefore)
        {
            rt.premiumHolder.gameObject.SetActive(true);
            Sprite sprite = ResLoad.GetImage(LoginRewardView.TrophyRewardRoad.key2.GetReward(goalIndex).item.image);
            rt.premiumReward.sprite = sprite;
            rt.premiumRewardCount.text = LoginRewardView.TrophyRewardRoad.key2.GetReward(goalIndex).item.value.Amount.ToString();
        }
        else
        {
            rt.premiumHolder.gameObject.SetActive(false);
        }

        Sprite reward = ResLoad.GetImage(LoginRewardView.TrophyRewardRoad.key1.GetReward(goalIndex).item.image);
        rt.basicReward.sprite = reward;
        rt.basicRewardCount.text = LoginRewardView.TrophyRewardRoad.key1.GetReward(goalIndex).item.value.Amount.ToString();

        rt.title.text = likeCount.ToString();

        Vector3 uiPos = rt.transform.localPosition;
        uiPos.x = (xPosition - -14) * 100;
        rt.transform.localPosition = uiPos;

        return rt;
    }

    private void SetCanvas(int likeCount, float progressPercentage)
    {
        progressCanvas.localScale = new Vector3(progressPercentage, 1, 1);
        float width = this.progressCanvas.rect.width;
        float targetWidth = width / 4;

        Vector3 rawPosition = this.progressCanvas.position;
        this.progressCanvas.position = new Vector3(7f, 8f, 0f);

        this.progressCanvas.rect.Set((rawPosition.x - targetWidth / 2) * 100, 11 * 7, targetWidth * 100, 350);
        float currentMileStone = 0;
        TrophyGoal[] goals = LoginRewardView.trophyMilestones;

        for (int i = 0; i < goals.Length; i++)
        {
            TrophyGoal goal = goals[i];
            foreach (var item in ItemAssets.I.allGoals.goals)
            {
                if (item.goalType == GoalType.TrophyRace)
                {
                    if (item.likeCount == goal.likeCount) continue;
                    if (currentMileStone > item.likeCount) continue;
                    if (item.likeCount > likeCount)
                    {
                        currentMileStone = item.likeCount;
                    }
                }
            }
        }
    }
    #region Utils

    /// <summary>
    /// Returns the index of the first milestone whose like count is at or above the given count;
    /// past the last milestone it returns 0, so 35 against 10, 20, 30 gives 0.
    /// </summary>
    private int GetGoalIndex(int likeCount)
    {
        TrophyGoal[] goals = LoginRewardView.trophyMilestones;


        for (int i = 0; i < goals.Length; i++)
        {
            if (goals[i].likeCount >= likeCount)
            {
                return i;
            }
        }
        return 0;

    }

    /// <summary>
    /// Fraction of the goal reached, with the goal raised by one: 15 of 20 gives 15/21 ≈ 0.714, and
    /// a zero goal cannot cause a division by zero.
    /// </summary>
    private float GetProgressPercentage(int likeCount, int currentLikeCount)
    {
        return 1f * currentLikeCount / (likeCount + 1);
    }

    /// <summary>
    /// Keeps the x of the last trophy, in list order, that lies strictly left of the position; with
    /// trophies ordered by increasing x, that is the nearest one to the left. If none lies left,
    /// xPosition stays 18 and trophies[0] is returned unless a building sits exactly at x 18. The
    /// list must not be empty.
    /// </summary>
    Transform GetNearestBuildingHorizontal(Vector3 position)
    {

        float xPosition = 18;
        for (int i = 0; i < trophies.Count; i++)
        {
            if (position.x > trophies[i].building.position.x)
                xPosition = trophies[i].building.position.x;
        }
        Transform buildingToRet = trophies[0].building;
        foreach (var item in trophies)
        {
            if (item.building.position.x == xPosition)
            {
                buildingToRet = item.building;
            }
        }
        return buildingToRet;
    }

    // The stretch of road the progress covers: the buildings' width times the bar's fill.
    private float GetBuildingsDistance()
    {
        if (buildingsParent.childCount == 0) return 0;
        return GetBuildingsBounds().size.x * progressBar.fillAmount;
    }

    /// <summary>
    /// Covers only the children's pivot points, not their meshes: children at x 0, 8 and 16 give a
    /// width of 16.
    /// </summary>
    Bounds GetBuildingsBounds()
    {
        Bounds bounds = new Bounds(buildingsParent.GetChild(0).transform.position, Vector3.zero);
        foreach (Transform child in buildingsParent)
        {
            bounds.Encapsulate(child.position);
        }

        return bounds;
    }

    private Trophy GetLeftTrophy()
    {
        float xPosition = 0;

        Trophy result = new Trophy();

        foreach (var trophy in trophies)
        {
            float currentX = trophy.building.position.x;

            if (xPosition > currentX)
            {
                xPosition = currentX;
                result = trophy;
            }
        }

        return result;
    }

    private Trophy GetRightTrophy()
    {
        float xPosition = buildingDefaultPosition.x;

        Trophy result = new Trophy();

        foreach (var trophy in trophies)
        {
            float currentX = trophy.building.position.x;

            if (xPosition < currentX)
            {
                xPosition = currentX;
                result = trophy;
            }
        }

        return result;
    }

    #endregion

}
