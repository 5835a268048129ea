using TMPro;
using UnityEngine;

[RequireComponent(typeof(TMP_Text))]
public class LocTextUI : MonoBehaviour
{
    public string LocalizationKey;

    private TMP_Text text;
    private void Awake()
    {
        text = GetComponent<TMP_Text>();
    }

    // Set each time the label shows, so a language changed while it was hidden is picked up.
    private void OnEnable()
    {
        text.text = LocManager.GetText(LocalizationKey);
    }
}
