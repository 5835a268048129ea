/*
 * Drives a mission HUD panel: it shows the current objective's icon and text, fills a progress bar
 * with a "current / target" counter, and pops in up to three stars. Start hides the stars and
 * every icon, so callers set them afterwards through SetDetail, UpdateProgress and SetStarCount.
 * Star pop-ins and delayed hiding run as coroutines on this component, so the panel must be active
 * when they start. Show reactivates it and HideInSec deactivates it after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

#nullable enable
public class MissionCounterUI : MonoBehaviour
{
    /// <summary>
    /// Each star overlay stays inactive until AnimateStar finishes growing it.
    /// </summary>
    [SerializeField] private GameObject Star1Color;
    [SerializeField] private GameObject Star2Color;
    [SerializeField] private GameObject Star3Color;
    /// <summary>
    /// Any icon field may be left unassigned because every use checks it for null, but Detail has
    /// no such check.
    /// </summary>
    [SerializeField] private TMP_Text Detail;
    [SerializeField] private GameObject EnemyDefeatIcon;
    [SerializeField] private GameObject BossDefeatIcon;
    [SerializeField] private GameObject CoinIcon;
    [SerializeField] private GameObject RunDistanceIcon;
    [SerializeField] private GameObject WallrunIcon;
    [SerializeField] private GameObject ZiplineIcon;
    [SerializeField] private GameObject JumppadIcon;
    public TMP_Text ProgressText;

    [SerializeField] private GameObject StarsObject;
    [SerializeField] private GameObject ObjectiveObject;
    
    public Slider ProgressBar;
    public TMP_Text MissionTitle;
    // Where a collected mission item flies to, and the points it flies through.
    public GameObject MissionFlyUI;
    public GameObject flyPointGroup;
    
    /// <summary>
    /// Holds the count from the last SetStarCount call.
    /// </summary>
    private int starEnabled;
    /// <summary>
    /// Seconds left in the progress display window: UpdateProgress sets it to 15 and Update counts
    /// it down to zero.
    /// </summary>
    private float ProgressShowTime;
        
    private void Start()
    {
        Star1Color.SetActive(false);
        Star2Color.SetActive(false);
        Star3Color.SetActive(false);
        HideAllIcon();
    }

    /// <summary>
    /// Counts above 3 act like 3, and zero or negative counts animate nothing. Each call starts
    /// fresh animations for every star up to the count, including stars already shown.
    /// </summary>
    public void SetStarCount(int count)
    {
        starEnabled = count;

        if(starEnabled > 0)
            AnimateStar(Star1Color);

        if(starEnabled > 1)
            AnimateStar(Star2Color);

        if (starEnabled > 2)
            AnimateStar(Star3Color);
    }

    private void AnimateStar(GameObject star)
    {
        // Local coroutine that captures star, so each call animates its own object independently.
        IEnumerator Enumerator()
        {
            float startTime = Time.time;
            float duration = 10.0f;

            // Scale grows by 50 units per second, so from zero it reaches 1 in about 0.02 seconds,
            // usually one or two frames. The 10-second limit ends the loop if x never reaches 1,
            // and a star already at scale 1 or more skips the loop.
            while (Time.time - startTime < duration && star.transform.localScale.x < 1)
            {
                star.transform.localScale += Vector3.one * 50 * Time.deltaTime;
                yield return null;
            }
            
            // Snapping to exactly one removes the overshoot of the last step, for example 0.9 +
            // 0.8 = 1.7.
            star.transform.localScale = Vector3.one;
            star.SetActive(true);
        }

        StartCoroutine(Enumerator());
    }
    
    private void Update()
    {
        // Clamps the countdown so it rests at exactly zero instead of going negative.
        if(ProgressShowTime < 0)
            ProgressShowTime = 0;
                
        if(ProgressShowTime > 0)
            ProgressShowTime -= Time.deltaTime;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void UpdateProgress(float current, float target)
    {
        // This is float division, so 7.6 of 20 gives 0.38. A zero target gives infinity or NaN
        // instead of throwing.
        ProgressBar.value = current / target;
        // Both numbers are floored for display, so 7.6 of 20 reads "7 / 20".
        ProgressText.SetText($"{Mathf.FloorToInt(current).ToString()} / {Mathf.FloorToInt(target).ToString()}");
        ProgressShowTime = 15.0f;
    }

    public void SetDetail(string text)
    {
        Detail.SetText(text);
    }

    private void HideAllIcon()
    {
        if(EnemyDefeatIcon != null)
            EnemyDefeatIcon.SetActive(false);
        
        if(BossDefeatIcon != null)
            BossDefeatIcon.SetActive(false);
        
        if(CoinIcon != null)
            CoinIcon.SetActive(false);
        
        if(RunDistanceIcon != null)
            RunDistanceIcon.SetActive(false);
        
        if(WallrunIcon != null)
            WallrunIcon.SetActive(false);
        
        if(ZiplineIcon != null)
            ZiplineIcon.SetActive(false);
        
        if(JumppadIcon != null)
            JumppadIcon.SetActive(false);
    }

    public void SetDetail(MissionObjectiveType type, float target)
    {
        // Clearing first leaves at most one icon visible. DASH_AIR shows none, and a type matched
        // by no case also shows none and keeps the previous text.
        HideAllIcon();
        
        switch (type)
        {
            case MissionObjectiveType.ENEMY_HIT:
                if(EnemyDefeatIcon != null) EnemyDefeatIcon.SetActive(true);
                Detail.text = "Target Enemy";
                break;
            
            case MissionObjectiveType.BOSS_DEFEATED:
                if(BossDefeatIcon != null) BossDefeatIcon.SetActive(true);
                Detail.text = "Boss Defeat";
                break;
            
            case MissionObjectiveType.COIN_COLLECTING:
                if(CoinIcon != null) CoinIcon.SetActive(true);
                // target uses default float formatting, so 50 prints as "50" and 2.5 as "2.5".
                Detail.text = $"Collect {target} Coins";
                break;
            
            case MissionObjectiveType.DISTANCE_RUN:
                if(RunDistanceIcon != null) RunDistanceIcon.SetActive(true);
                Detail.text = $"Distance {target} M";
                break;
            
            case MissionObjectiveType.WALLRUN:
                if(WallrunIcon != null) WallrunIcon.SetActive(true);
                Detail.text = "Wall Run";
                break;
            
            case MissionObjectiveType.DASH_AIR:
                Detail.text = $"Dash In Air {target} Times";
                break;
            
            case MissionObjectiveType.ZIPLINE:
                if(ZiplineIcon != null) ZiplineIcon.SetActive(true);
                Detail.text = $"Use Zipline {target} Times";
                break;
            
            case MissionObjectiveType.JUMPPAD:
                if(JumppadIcon != null) JumppadIcon.SetActive(true);
                Detail.text = $"Use Jump Pad {target} Times";
                break;
        }
    }
    
    public void HideInSec(int sec)
    {
        StartCoroutine(_hideInSec(sec));
    }

    private IEnumerator _hideInSec(int sec)
    {
        // WaitForSeconds uses scaled time, so a zero time scale delays the hide until time runs
        // again. Deactivating the object earlier stops this coroutine.
        yield return new WaitForSeconds(sec);
        
        gameObject.SetActive(false);
    }
}
