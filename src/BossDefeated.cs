/*
 * Boss state that sinks the boss from y=0 to y=-2 over 1.5 seconds, then, once, tells the mission
 * tracker to record a win unless the run is already ending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossDefeated : BossBehavior
{
    float duration;

    float timelapse;
    bool focused;

    // The defeated boss sinks for duration, then the run ends as the mission's win.
    public override void Init(params object[] parameter)
    {
        controller = GetComponent<BossController>();
        transform = gameObject.transform;
        animator = GetComponent<Animator>();
        duration = 1.5f;
        timelapse = 0f;
        focused = false;
    }

    protected override bool MovementEnable { get => true; }

    protected override void UpdateInternal()
    {
        timelapse += Time.deltaTime;
        Vector3 position = transform.localPosition;
        // Clamp01 holds the sink at -2 once timelapse passes duration; at 0.75 s, for example, the
        // boss is at -1.
        transform.localPosition = new Vector3(position.x, -2f * Mathf.Clamp01(timelapse / duration), position.z);
        // focused makes OnFocus fire only on the first frame past duration, not on every frame
        // after it.
        if (!focused && timelapse >= duration)
        {
            focused = true;
            OnFocus();
        }
    }

    IEnumerator<float> Focusing(float focusDur, float speedIn, float speedOut)
    {
        yield return 0;
    }

    private void OnFocus()
    {
        if (!LevelController.instance.RunEnding)
            LevelController.instance.MissionTracker.TriggerWin();
    }
}
