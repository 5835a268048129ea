/*
 * Measures frame rate once per second of unscaled time and, while snapshotsToCapture arms a
 * capture, reports performance from the samples it keeps. Update counts frames until a second has
 * passed and stores the count as fps. Then, in the capture step, it keeps render-time samples,
 * grows two stored play-time totals that each send an event once, and after eight samples sends
 * the averages, lowers the review score and disarms.
 */
using UnityEngine;
using System.Collections.Generic;

using System;
using UnityEngine.SceneManagement;

using UnityEngine.Events;
using Prirarix.Localization;
using Collider = UnityEngine.Collider;
using Prirarix.Base;

public class RenderTimeCollector : MonoBehaviour
{
    private float timeStartFrame = 0;
    [NonSerialized]
    public float framesRenderTime = 0;
    [NonSerialized]
    public float totalRenderTime = 0;

    int framesFPS = 0;
    float secondsFPS = 0;
    
    public static RenderTimeCollector instance;

    [NonSerialized]
    public float avgRenderTime = 0;

    [NonSerialized]
    public float renderTimeLowest = Mathf.Infinity;
    [NonSerialized]
    public float renderTimeHigh = -1;

    [NonSerialized]
    public float fps = 0;

    [NonSerialized]
    public bool autoReset = false;

    [NonSerialized]
    public bool tryFilterBadResults = false;

    [NonSerialized]
    public string extraText = null;

    [NonSerialized]
    public bool FrameStartFlag = false;

    /// <summary>
    /// Capture switch and sample count: -1 or below stops sampling, 0 arms it, each kept
    /// render-time sample adds one, and a report sets it back to -1 unless it holds int.MaxValue.
    /// </summary>
    [NonSerialized]
    public int snapshotsToCapture = 0;

    [NonSerialized]
    public List<float> listFps = new List<float>();
    [NonSerialized]
    public List<float> listRenderTime = new List<float>();

    [NonSerialized]
    public float startDelay = 0;

    float postRender;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        framesRenderTime +=Time.unscaledDeltaTime;
        totalRenderTime +=Time.unscaledDeltaTime;

        framesFPS++;
        secondsFPS += Time.unscaledDeltaTime;

        // Everything below runs only on the frame that completes about one second; other frames
        // return here. For example, 45 frames summing 1.01 s set fps to 45.
        if (secondsFPS >= 1) {
            fps = framesFPS;
            resetFPS();

            if (snapshotsToCapture > -1) {
                listFps.Add(fps);
            }
        } else {
            return;
        }

        if (autoReset && fps > 59)
            fps = 60;

        // Replaces the counted fps with the reciprocal of half avgRenderTime, truncated:
        // avgRenderTime 0.04 gives 1/0.02 = 50, and zero or less gives 0.
        if (autoReset) {
            float avgRendTime = avgRenderTime / 2;

            float fps2 = avgRendTime > 0 ? 1 / avgRendTime : 0;
            fps = (int)fps2;
        }

        // Pulls renderTimeLowest into range: below 0.01 becomes 0.016, and above 542525 becomes
        // 542525.
        if (tryFilterBadResults) {
            if (renderTimeLowest < 0.01f)
                renderTimeLowest = 0.016f;
            else
            if (renderTimeLowest > 542525f)
                renderTimeLowest = 542525;
        }

        forceRendertimeCalc();

        if (snapshotsToCapture >= 0) {
            float newRenderTime = avgRenderTime / 2;

            // Only samples above 0.009 s are kept and counted, so a capture ends after eight such
            // samples rather than after eight seconds.
            if (newRenderTime > 0.009f) {
                listRenderTime.Add(avgRenderTime / 2);
                snapshotsToCapture++;
            }

            // Each capture pass adds 8/60 ≈ 0.133 s to both stored totals, keyed by the Firebase
            // project id, so Main.instance.firebaseApp must already be set.
            float totalTimeInvested = (1f / 60f) * 8;

            // Fires only on the pass where the stored total moves from at most 1800 s (30 min) to
            // above it, for example 1799.9 + 0.133.
            if (snapshotsToCapture > 0 && totalTimeInvested + PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalBadPerfTimeInvested") > 30 * 60 && PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalBadPerfTimeInvested") <= 30 * 60)
                AnalyticsManager.instance.gameplay_isAvgBadPerformance(100 * MainBase.instance.totalPlayBackgroundRemaining, MainBase.instance.level + ((MainBase.instance.levelVariant > 0) ? "_" + (char)('A' + MainBase.instance.levelVariant) : ""));

            PlayerPrefs.SetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalBadPerfTimeInvested", PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalBadPerfTimeInvested") + totalTimeInvested);

            if (snapshotsToCapture > 0 && totalTimeInvested + PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalGoodPerfTimeInvested") > 30 * 60 && PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalGoodPerfTimeInvested") <= 30 * 60)
                AnalyticsManager.instance.gameplay_isAvgGoodPerformance(100 * MainBase.instance.totalPlayBackgroundRemaining, MainBase.instance.level + ((MainBase.instance.levelVariant > 0) ? "_" + (char)('A' + MainBase.instance.levelVariant) : ""));

            PlayerPrefs.SetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalGoodPerfTimeInvested", PlayerPrefs.GetFloat(Main.instance.firebaseApp.Options.ProjectId + "_TotalGoodPerfTimeInvested") + totalTimeInvested);

            PlayerPrefs.Save();

            if (snapshotsToCapture > 7) {
                float fpsAverage = getAvgFps();

                string fps_s = fpsAverage < 0 ? "NAN" : (fpsAverage + "");
                string renderTime_s = avgRenderTime < 0 ? "NAN" : (avgRenderTime + "");
                string renderTimeLowest_s = renderTimeLowest < 0 ? "NAN" : (renderTimeLowest + "");
                string renderTimeHigh_s = renderTimeHigh < 0 ? "NAN" : (renderTimeHigh + "");
                string uploadTimeDuration = Time.unscaledTime + "";

                // Any negative value sends a one-time problem report and returns without clearing,
                // so the check repeats on the next second.
                if (fpsAverage < 0 || avgRenderTime < 0 || renderTimeLowest < 0 || renderTimeHigh < 0) {
                    ClientMethods.SendProblemToServerOnce("Met WA PERFORMANCE PROBLEMS, fpsAverage NAN, renderTime NAN, renderTimeLow NAN, renderTimeHigh NAN");
                    return;
                }

                int GraphicsLevel = Main.instance.ccIntValues.GraphicsLevel;

                AnalyticsManager.instance.gameplay_badPerformance(fps_s, renderTime_s, renderTimeLowest_s, renderTimeHigh_s, 100 * MainBase.instance.totalPlayBackgroundRemaining, GraphicsLevel, MainBase.instance.level + ((MainBase.instance.levelVariant > 0) ? "_" + (char)('A' + MainBase.instance.levelVariant) : ""), uploadTimeDuration, extraText);

                // Each report costs 20 review points, and a score of 15 drops to -5 and marks the
                // review state Done. A score already below zero is left alone.
                if (MainBase.instance.appReviewScore >= 0) {
                    MainBase.instance.appReviewScore -= 20;
                    if (MainBase.instance.appReviewScore < 0) {
                        MainBase.instance.appReviewState = Prirarix.Localization.REVIEW_STATES.Done;
                    }
                }

                if (snapshotsToCapture != int.MaxValue)
                    snapshotsToCapture = -1;
                listFps.Clear();
                listRenderTime.Clear();
                
            }
        } else {
            listFps.Clear();
            listRenderTime.Clear();
        }
    }

    void OnPostRender()
    {
    }

    /// <summary>
    /// renderTimeHigh always returns to -1, but the lowest time and the sample lists are reset only
    /// when asked.
    /// </summary>
    public void reset(bool minTimeToo, bool clearLists) {
        framesRenderTime = 0;
        totalRenderTime = 0;

        resetFPS();

        if(minTimeToo)
            renderTimeLowest = Mathf.Infinity;

        renderTimeHigh = -1;

        if(clearLists) {
            listFps.Clear();
            listRenderTime.Clear();
        }
    }

    public void resetFPS() {
        framesFPS = 0;
        secondsFPS = 0;
    }

    /// <summary>
    /// Takes the frames counted so far as fps without waiting for a full second, so 30 frames after
    /// half a second gives 30.
    /// </summary>
    public void forceFPSCalc()
    {
        fps = framesFPS;
        resetFPS();
    }

    public void forceRendertimeCalc()
    {
    }

    /// <summary>
    /// Fewer than three samples give 59, and the average is capped at 59, so the result never
    /// exceeds 59.
    /// </summary>
    public float getAvgFps()
    {
        if (listFps.Count < 3)
            return 59;

        float temp = calculateAvg(listFps);

        if (temp >= 59)
            temp = 59;

        return temp;
    }

    /// <summary>
    /// Returns 999999 until eight samples exist.
    /// </summary>
    public float getAvgRenderTime()
    {
        if (listRenderTime.Count < 8)
            return 999999;

        return calculateAvg(listRenderTime);
    }

    /// <summary>
    /// Arithmetic mean; an empty list gives -1.
    /// </summary>
    float calculateAvg(List<float> list)
    {
        if (list.Count == 0)
            return -1;
        else
        {
            float acum = 0;
            float count = list.Count;
            foreach (float value in list)
            {
                acum = acum + value;
            }
            float average = acum / count;
            return average;
        }
    }
}
