/*
 * Each method pushes one value or visibility change into a scene reference assigned from outside,
 * with no checks of its own. The most recently awoken UIManager becomes Instance, through which
 * callers reach these setters.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The run's skill UI: stamina bar, power-up button, boost counter, speed boost level and multi-hit counter.
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is null until a UIManager has awoken and then points at the latest one.
    /// </summary>
    public static UIManager Instance;

    public GameObject stamina;
    public Image staminaBarFill;
    public Button powerupButton;
    public GameObject boostCount;
    public Text boostCountText;
    public Animation boostCountFriendlyAnimation;
    public GameObject speedBoostLevel;
    public Image speedBoostLevelFill;
    public Text multiHitCountText;
    public Animation multiHitCountFriendlyAnimation;

    void Awake()
    {
        Instance = this;
    }

    public void SetStaminaBarFill(float amount)
    {
        // Image fill runs from 0 to 1, so callers pass a fraction, for example 0.5 for half a bar.
        staminaBarFill.fillAmount = amount;
    }

    public void SetPowerupButtonActive(bool active)
    {
        powerupButton.interactable = active;
    }

    public void SetBoostCount(int count)
    {
        boostCountText.text = count.ToString();
    }

    public void ShowBoostCount(bool show)
    {
        boostCount.SetActive(show);
    }

    public void TriggerBoostCountFriendlyAnimation()
    {
        // Plays the Animation component's default clip.
        boostCountFriendlyAnimation.Play();
    }

    public void ShowSpeedBoostLevel(bool show)
    {
        speedBoostLevel.SetActive(show);
    }

    public void SetSpeedBoostLevel(float level)
    {
        speedBoostLevelFill.fillAmount = level;
    }

    public void SetMultiHitCount(int count)
    {
        multiHitCountText.text = count.ToString();
    }

    public void TriggerMultiHitCountFriendlyAnimation()
    {
        multiHitCountFriendlyAnimation.Play();
    }
}
