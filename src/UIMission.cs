/*
 * Drives one mission row: UpdateUI reads SaveData.state and SaveData.CurrentStar and sets the
 * lock, omnom and check icons, the reward label, the open and claim buttons and the three star
 * tints to match, taking the title and reward from ConfigData. Open stores ConfigData in
 * PlayerData and reloads the menu scene in mission-restart mode. Claim hands this row to the
 * UiCanvas_Mission above it. AnimateStar runs a coroutine that pops stars with DOTween, then fades
 * the reward group in and hides it again. CleanUp stops that coroutine and completes the reward
 * and star scale tweens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMission : MonoBehaviour
{
#pragma warning disable 0649

    /// <summary>
    /// Star1 to Star3 each need an Image for tinting; the animation path also reads a CanvasGroup
    /// on them.
    /// </summary>
    [SerializeField] protected GameObject Star1;
    
    [SerializeField] protected GameObject Star2;

    [SerializeField] protected GameObject Star3;
    
    [SerializeField] protected GameObject StarsGroup;

    [SerializeField] protected TMP_Text Title;

    [SerializeField] protected GameObject LockIcon;

    [SerializeField] protected GameObject OmnomIcon;

    [SerializeField] protected GameObject CheckIcon;

    [SerializeField] protected TMP_Text RewardTxt;
    
    [SerializeField] protected GameObject RewardGroup;

    [SerializeField] protected Button ClaimBtn;

    [SerializeField] protected Button OpenBtn;
    
    /// <summary>
    /// Awake runs UpdateUI while SaveData is usually still null, which returns at once, so UpdateUI
    /// must run again after both data fields are assigned; once SaveData is set, ConfigData is read
    /// without a null check.
    /// </summary>
    public MissionListing ConfigData;
    
    public MissionSaveData_V2 SaveData;

    /// <summary>
    /// Duration of the scale tween in _animateStar only; the alpha fade has its own fixed 0.6 s.
    /// </summary>
    [SerializeField] private float time_star_fade_in;
    
    /// <summary>
    /// Spacing between star pops: in the three-star path, star n starts after n times this value.
    /// </summary>
    [SerializeField] private float time_star_delay;
    
#pragma warning restore 0649  
    
    private void Awake()
    {
        UpdateUI();
    }

    public void UpdateUI()
    {
        UpdateUI(null, null);
    }

    public void UpdateUI(MissionSaveData_V2 data, MissionListing config)
    {
        if (SaveData == null)
        {
            return;
        }

        // Shows the key itself followed by its localized text from LocManager.
        Title.text = string.Format("{0} {1}", ConfigData.TitleKey, LocManager.GetText(ConfigData.TitleKey));
        
        // Hidden first. Only UNLOCKED and INPROGRESS turn it back on, so CLEARED and CLAIMED set
        // reward text that stays hidden here.
        RewardGroup.SetActive(false);
      
        switch (SaveData.state)
        {
            case MissionState.LOCKED:

                LockIcon.SetActive(true);
                CheckIcon.SetActive(false);
                OmnomIcon.SetActive(false);
                
                // LOCKED, CLEARED and CLAIMED disable OpenBtn; UNLOCKED and INPROGRESS enable it.
                OpenBtn.interactable = false;
                
                break;
            
            case MissionState.UNLOCKED:
            case MissionState.INPROGRESS:
                
                LockIcon.SetActive(false);
                CheckIcon.SetActive(false);
                OmnomIcon.SetActive(true);
                
                OpenBtn.interactable = true;
                
                RewardGroup.SetActive(true);
                
                // A positive unlock_item makes the reward an item shown by name; zero or below
                // shows RewardQuantity formatted by GUILib.GetNumberConvert.
                if (ConfigData.unlock_item > 0)
                {
                    RewardTxt.text = GUILib.GetItemName(ConfigData.unlock_item);
                }
                else
                {
                    RewardTxt.text = GUILib.GetNumberConvert(ConfigData.RewardQuantity);
                }
                
                break;
            
            case MissionState.CLEARED:
            case MissionState.CLAIMED:
                
                LockIcon.SetActive(false);
                CheckIcon.SetActive(true);
                OmnomIcon.SetActive(false);
                
                OpenBtn.interactable = false;
                
                if (ConfigData.unlock_item > 0)
                {
                    RewardTxt.text = GUILib.GetItemName(ConfigData.unlock_item);
                }
                else
                {
                    RewardTxt.text = GUILib.GetNumberConvert(ConfigData.RewardQuantity);
                }
                
                break;
            
            // Any other state leaves the icons and OpenBtn as an earlier call set them.
            default:
                break;
        }

        // Stars are hidden once the mission is CLEARED or CLAIMED.
        StarsGroup.SetActive(SaveData.state != MissionState.CLEARED && SaveData.state != MissionState.CLAIMED);
        
        // CurrentStar 0 dims all three stars to alpha 45/255 and disables ClaimBtn, while 1 to 3
        // light that many stars starting from Star1 and enable it. A value outside 0 to 3 leaves
        // both the tints and ClaimBtn unchanged.
        switch (SaveData.CurrentStar)
        {
            case 0:

                var _neutral = new Color(1f, 1, 1, 45f / 255);
                Star1.GetComponent<Image>().color = _neutral;
                Star2.GetComponent<Image>().color = _neutral;
                Star3.GetComponent<Image>().color = _neutral;

                ClaimBtn.interactable = false;
                break;
            
            case 1:

                var _neutral1 = new Color(1f, 1, 1, 45f / 255);
                Star1.GetComponent<Image>().color = Color.white;
                Star2.GetComponent<Image>().color = _neutral1;
                Star3.GetComponent<Image>().color = _neutral1;

                ClaimBtn.interactable = true;

                break;
            
            case 2:

                var _neutral2 = new Color(1f, 1, 1, 45f / 255);
                Star1.GetComponent<Image>().color = Color.white;
                Star2.GetComponent<Image>().color = Color.white;
                Star3.GetComponent<Image>().color = _neutral2;
                ClaimBtn.interactable = true;

                break;

            case 3:

                Star1.GetComponent<Image>().color = Color.white;
                Star2.GetComponent<Image>().color = Color.white;
                Star3.GetComponent<Image>().color = Color.white;

                ClaimBtn.interactable = true;
                break;
        }
    }

    // OpenBtn: this mission becomes the campaign's current one and its run starts, as the free run does.
    public void Open()
    {
        PlayerData.Instance.ClearChosenMission();
        PlayerData.Instance.CurrentMissionConfig = ConfigData;
        Main.instance.LoadMenuScene(Prirarix.Base.GAMESTATE.RestartMission);
    }

    // ClaimBtn: the list pays the finished missions' rewards.
    public void Claim()
    {
        // GetComponentInParent returns null when no UiCanvas_Mission is on this object or above
        // it, and the call then throws a NullReferenceException.
        GetComponentInParent<UiCanvas_Mission>().Claim(this);
    }

    /// <summary>
    /// Pops the star from scale 2 to 1 over time_star_fade_in after the delay. The fade starts
    /// 0.1 s after the delay and lasts 0.6 s, so the action fires 0.7 s after the delay. The star
    /// needs a CanvasGroup.
    /// </summary>
    private void _animateStar(GameObject star, float delay, Action action = null)
    {
        var canvasGroup = star.GetComponent<CanvasGroup>();
        
        var _start = new Vector3(2, 2, 2);
         
        // Scale 2 and alpha 0 are set at once so the star stays invisible during the delay, after
        // which both tweens run toward scale 1 and alpha 1.
        star.transform.localScale = _start;

        canvasGroup.alpha = 0;

        star.transform
            .DOScale(Vector3.one, time_star_fade_in)
            .SetDelay(delay)
            .SetEase(Ease.OutSine);
        
        // Only the fade carries the action, so if time_star_fade_in exceeds 0.7 s the scale is
        // still settling when the action runs.
        canvasGroup.DOFade(1, 0.6f).SetDelay(delay + 0.1f).OnComplete(() =>
        {
            if (action != null)
            {
                action();
            }
        });
    }

    public void AnimateStar(Action callback)
    {
        // Each call starts a new coroutine, and tweens it has already launched keep running if the
        // coroutine is stopped.
        StartCoroutine(_cou_animateStar(callback));
    }
    
    /// <summary>
    /// With CurrentStar 1, Star1 is shown without animation. With 3, all stars pop at 1x, 2x and
    /// 3x time_star_delay. Any other value pops only Star1. The callback is only invoked for 3,
    /// when Star3's fade completes.
    /// </summary>
    private IEnumerator _cou_animateStar(Action callback)
    {
        // Example for three stars: with time_star_delay 0.2, the pops start at 0.2, 0.4 and 0.6 s,
        // and the callback fires at 0.6 + 0.7 = 1.3 s.
        switch (SaveData.CurrentStar)
        {
            case 1:
                
                var _color_1 = new Color(1f, 1, 1, 45f / 255);
                Star3.GetComponent<Image>().color = _color_1;
                Star2.GetComponent<Image>().color = _color_1;
                Star1.GetComponent<Image>().color = _color_1;

                var _canvas_group_1 = Star1.GetComponent<CanvasGroup>();
                
                // The UnityEngine.Object boolean check skips a star that has no CanvasGroup.
                if (_canvas_group_1)
                {
                    _canvas_group_1.alpha = 1;
                }
                break;
            
            case 2:
            // Two stars take this branch, so Star2 and Star3 are made fully opaque straight away
            // but stay at the dimmed tint.
            default:

                var _color_2 = new Color(1f, 1, 1, 45f / 255);
                Star3.GetComponent<Image>().color = _color_2;
                Star2.GetComponent<Image>().color = _color_2;
                Star1.GetComponent<Image>().color = _color_2;
                
                _animateStar(Star1, time_star_delay, null);
                
                var _canvas_group_2 = Star2.GetComponent<CanvasGroup>();
                
                if (_canvas_group_2)
                {
                    _canvas_group_2.alpha = 1;
                }

                var _canvas_group_3 = Star3.GetComponent<CanvasGroup>();
                
                if (_canvas_group_3)
                {
                    _canvas_group_3.alpha = 1;
                }
                break;
            
            case 3:

                var _neutral = new Color(1f, 1, 1, 45f / 255);
                Star1.GetComponent<Image>().color = _neutral;
                Star2.GetComponent<Image>().color = _neutral;
                Star3.GetComponent<Image>().color = _neutral;
                
                _animateStar(Star1, time_star_delay, null);

                _animateStar(Star2, time_star_delay * 2, null);

                _animateStar(Star3, time_star_delay * 3, () =>
                {
                    if (callback != null)
                    {
                        callback();
                    }
                });
                break;
        }

        // The wait counts from the start of the coroutine, not from the end of the star animation;
        // with three stars and a positive time_star_delay, the reward fade begins before Star3
        // finishes.
        var _delay_claim = 0.7f;
        
        yield return new WaitForSeconds(_delay_claim);
        
        var _canvas_group = RewardGroup.GetComponent<CanvasGroup>();

        if (_canvas_group == null)
        {
            // The CanvasGroup is added when missing so the fade below always has a target.
            _canvas_group = RewardGroup.AddComponent<CanvasGroup>();
        }
        
        _canvas_group.alpha = 0f;

        RewardGroup.SetActive(true);
        _canvas_group.DOFade(1, 0.4f);

        // A second coroutine is started on this component with 1f; its lambda deactivates
        // RewardGroup again, and StopAllCoroutines in CleanUp also cancels it.
        StartCoroutine(Operation.DelayExecute(this, 1f, () =>
        {
            RewardGroup.SetActive(false);
        }));
    }

    /// <summary>
    /// Stops every coroutine on this component, including a pending reward hide, then kills the
    /// reward fade and the star scale tweens with complete set to true, which jumps them to their
    /// end values.
    /// </summary>
    private void CleanUp()
    {
        StopAllCoroutines();
        
        var _canvas_group_reward = RewardGroup.GetComponent<CanvasGroup>();
        
        if (_canvas_group_reward == null)
        {
            _canvas_group_reward = RewardGroup.AddComponent<CanvasGroup>();
        }

        _canvas_group_reward.DOKill(true);
        Star1.transform.DOKill(true);
        Star2.transform.DOKill(true);
        Star3.transform.DOKill(true);
    }
}
