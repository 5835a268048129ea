/*
 * Plays the mission-complete screen: Animate resets every element, waits a time derived from the
 * star count, then fades in the background, slides the ads button and pops three stars one after
 * another. After the last star, the completion text fades in and shrinks away, and targetTime
 * drops to zero so Update counts the coin text from 0 to the target. The title comes from the
 * localized key of the mission PlayerData returns from GetMissionToPlay.
 */
using DraraRel.Assets.Game_Scripts;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class MissionCompleteController : MonoBehaviour
{
    public CanvasGroup Background;
    public CanvasGroup MissionNameText;
    public CanvasGroup CompleteText;
    public GameObject StarsGroup;
    public CanvasGroup Star1;
    public CanvasGroup Star2;
    public CanvasGroup Star3;
    public GameObject CoinGroup;
    public Button AdsButton;
    public TMP_Text CoinText;
    public TMP_Text MissionTitleText;
    float currentTime;
    float targetTime;
    int TargetCoin;
    int TargetStar;
    [SerializeField] float time_delay;
    [SerializeField] float time_background_fade_in;
    [SerializeField] float time_star_fade_in;
    [SerializeField] float time_star_delay;
    [SerializeField] float time_mission_text_show;
    [SerializeField] float time_complete_stamp;
    [SerializeField] float time_omnom_show;
    [SerializeField] float time_coin_count_up;

    void Start()
    {
    }
    /// <summary>
    /// Each star waits delay, starts at triple size and scales back to normal while fading in over
    /// 0.35 seconds; action runs when the scale finishes, which is how the stars chain.
    /// </summary>
    void AnimateStar(CanvasGroup star, float delay, Action action = null)
    {
        LeanTween.delayedCall(delay, () =>
        {
            star.transform.localScale = Vector3.one * 3;
            star.gameObject.SetActive(true);
            LeanTween.alphaCanvas(star, 1, 0.35f);
            LeanTween.scale(star.gameObject, Vector3.one, 0.35f).setOnComplete(() => action?.Invoke()); ;
        });
    }
    void init()
    {

        Background.alpha = 0;
        AdsButton.transform.localScale = Vector3.zero;
        CoinText.text = "0";
        CoinGroup.gameObject.SetActive(false);
        // These assignments replace the serialized inspector values, so the timings are fixed
        // again on every init.
        time_background_fade_in = 0.5f;
        time_background_fade_in = 0.5f;
        time_star_fade_in = 0.35f;
        time_delay = 1;
        time_star_delay = 0.25f;
        time_mission_text_show = 0.5f;
        time_complete_stamp = 0.35f;
        time_omnom_show = 0.35f;
        time_coin_count_up = 0.5f;
        StarsGroup.gameObject.SetActive(false);
        Star1.alpha =
        Star2.alpha =
        Star3.alpha = 0;
        Star1.gameObject.SetActive(false);
        Star2.gameObject.SetActive(false);
        Star3.gameObject.SetActive(false);
        MissionNameText.alpha = 0;
        CompleteText.alpha = 0;
        MissionTitleText.text = LocManager.GetText(PlayerData.Instance.GetMissionToPlay().TitleKey);
    }
    public void Animate(int coin, int starCount)
    {
        init();
        TargetCoin = coin;
        // Example: with 2 stars the wait is 0.05 + 0.6 + 2.25 = 2.9 seconds before anything
        // appears. While targetTime stays positive, Update does nothing.
        targetTime = (0.05f + 0.3f * starCount) + 0.3f + 0.3f + 0.6f + 0.3f + 0.75f;
        StartCoroutine(_animate());
    }
    IEnumerator _animate()
    {
        yield return new WaitForSeconds(targetTime);
        LeanTween.alphaCanvas(Background, 1, time_background_fade_in);
        AdsButton.transform.localScale = Vector3.one;
        LeanTween.moveY(AdsButton.transform as RectTransform, -450, time_background_fade_in);
        CoinGroup.SetActive(true);
        LeanTween.delayedCall(0.35f, () => {
            LeanTween.alphaCanvas(MissionNameText, 1, time_mission_text_show);
        });
        // Each star holds time_star_delay (0.25 s) before its 0.35-second pop; the third star's
        // completion calls StateComplete.
        AnimateStar(Star1, time_star_delay, () => AnimateStar(Star2, time_star_delay, () => AnimateStar(Star3, time_star_delay, () => StateComplete())));
    }
    void StateComplete()
    {
        // Waits time_mission_text_show (0.5 s), fades CompleteText in over the same time, and
        // schedules StampStar time_star_fade_in (0.35 s) later.
        LeanTween.delayedCall(time_mission_text_show, () =>
        {
            LeanTween.alphaCanvas(CompleteText, 1, time_mission_text_show);
            this.NewInvoke(() =>
            {
                StampStar();
            }, time_star_fade_in);
        });
    }
    void StampStar()
    {
        StarsGroup.SetActive(true);
        StartCoroutine(_stampStar());
    }
    IEnumerator _stampStar()
    {
        // Two 0.35-second waits keep the stars and text on screen for 0.7 seconds before the text
        // shrinks and fades over another 0.35.
        yield return new WaitForSeconds(0.35f);
        yield return new WaitForSeconds(0.35f);
        LeanTween.scale(CompleteText.gameObject, Vector3.zero, 0.35f);
        LeanTween.alphaCanvas(CompleteText.gameObject.GetComponent<CanvasGroup>(), 0, 0.35f);
        yield return new WaitForSeconds(0.35f);
        OmnomFadeIn();
    }
    void OmnomFadeIn()
    {
        // Resetting currentTime lets a later Animate call count up again; a value left above
        // time_coin_count_up from a previous run would otherwise keep Update idle.
        currentTime = 0;
        ShowTheRest();
    }

    void ShowTheRest()
    {
        // The coins count up (Update) now that targetTime, the wait before the screen, is spent.
        targetTime = 0;
    }
    void Update()
    {
        // From ShowTheRest on, the coin text counts from 0 to TargetCoin over time_coin_count_up.
        if (targetTime > 0 || currentTime > time_coin_count_up)
            return;
        currentTime += Time.deltaTime;
        // Example: TargetCoin 40, time_coin_count_up 0.5: at currentTime 0.2 the text shows
        // floor(40 × 0.4) = 16; Clamp01 caps the last frame at 40.
        CoinText.text = Mathf.FloorToInt(TargetCoin * Mathf.Clamp01(currentTime / time_coin_count_up)).ToString();
    }
}
