/*
 * Plays the mission-fail screen: Animate resets positions and scales, waits the sum of all stage
 * timings, then fades the background while FailText drops and bounces into place. When the bounce
 * ends, the coin group, ads, restart and close buttons animate in, and Update counts the coin text
 * from 0 to the target while the coin group is active.
 */
using DraraRel.Assets.Game_Scripts;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class MissionFailController : MonoBehaviour
{
    public CanvasGroup Background;
    public GameObject FailText;
    public GameObject CoinGroup;
    public Button AdsButton;
    public Button RestartButton;
    public Button CloseButton;
    public TMP_Text CoinText;
    public TMP_Text MissionTitleText;
    float currentTime;
    float targetTime;
    int TargetCoin;
    [SerializeField] float background_fade_in;
    [SerializeField] float fail_text_drop_down;
    [SerializeField] float omnom_fade_in;
    [SerializeField] float coin_count_up;

    void Start()
    {

    }
    void init()
    {
        Background.alpha = 0;
        AdsButton.transform.localScale = Vector3.zero;
        RestartButton.transform.localScale = Vector3.zero;
        CloseButton.transform.localScale = Vector3.zero;

        (FailText.transform as RectTransform).localPosition = new Vector3(0, 1000, 0);
        CoinText.text = "0";
        CoinGroup.gameObject.SetActive(false);
        // As on the completion screen, these timings replace the serialized inspector values on
        // every init.
        background_fade_in = 0.5f;
        omnom_fade_in = 0.5f;
        fail_text_drop_down = 0.35f;
        coin_count_up = 0.5f;
        MissionTitleText.text = LocManager.GetText(PlayerData.Instance.GetMissionToPlay().TitleKey);
    }
    public void Animate(int coin)
    {
        init();
        currentTime = 0;
        TargetCoin = coin;
        StartCoroutine(_animate(coin));
    }
    IEnumerator _animate(int coin)
    {
        // With the fixed timings the wait is 0.5 + 0.35 + 0.5 + 0.5 + 0.25 = 2.1 seconds.
        float totalTime = background_fade_in + fail_text_drop_down + omnom_fade_in + coin_count_up + 0.25f;
        targetTime = totalTime - 0.35f;
        yield return new WaitForSeconds(totalTime);
        DropFail();
        LeanTween.alphaCanvas(Background, 1, background_fade_in);
    }
    void DropFail()
    {
        // Drops over 0.35 seconds, then makes an easeOutBounce move over 0.5 seconds; OmnomFadeIn
        // runs only after the bounce.
        LeanTween.moveY(FailText.transform as RectTransform, 225, 0.35f)
            .setOnComplete(()
            =>
            {
                LeanTween.moveY(FailText.transform as RectTransform, 275, 0.5f).setEase(LeanTweenType.easeOutBounce)
                    .setOnComplete(()
                    =>
                    {
                        OmnomFadeIn();
                    });
                ;
            })
           ;
    }
    void OmnomFadeIn()
    {
        currentTime = 0;
        ShowTheRest();
    }

    void ShowTheRest()
    {
        CoinGroup.SetActive(true);
        AdsButton.transform.localScale = Vector3.one;
        // The ads button moves in half of omnom_fade_in (0.25 s), while the coin group fades and
        // slides over the full 0.5 s.
        LeanTween.moveY(AdsButton.transform as RectTransform, 250, omnom_fade_in * 0.5f);
        LeanTween.alphaCanvas(CoinGroup.GetComponent<CanvasGroup>(), 1, omnom_fade_in);
        LeanTween.moveY(CoinGroup.transform as RectTransform, -775, omnom_fade_in);
        LeanTween.scale(RestartButton.gameObject, Vector3.one, background_fade_in);
        LeanTween.scale(CloseButton.gameObject, Vector3.one, background_fade_in);

    }
    void Update()
    {
        // Once ShowTheRest shows the coin group, the coin text counts from 0 to TargetCoin over coin_count_up.
        if (!CoinGroup.activeSelf || currentTime > coin_count_up)
            return;
        currentTime += Time.deltaTime;
        CoinText.text = Mathf.FloorToInt(TargetCoin * Mathf.Clamp01(currentTime / coin_count_up)).ToString();
    }

}
