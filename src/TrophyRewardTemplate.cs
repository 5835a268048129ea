/*
 * Holds the UI parts of one trophy-road reward marker, basic and premium, and resets both holders'
 * rotation each time the marker is enabled.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TrophyRewardTemplate : MonoBehaviour
{
    public Image basicReward;
    public Image premiumReward;
    public TextMeshProUGUI basicRewardCount;
    public TextMeshProUGUI premiumRewardCount;
    public TextMeshProUGUI title;
    public Transform basicHolder;
    public Transform premiumHolder;

    private void OnEnable() {
        basicHolder.transform.rotation = Quaternion.Euler(90, -90, 90);
        premiumHolder.transform.rotation = Quaternion.Euler(90, -90, 90); ;
    }
}
