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

    private void Start()
    {
        // The label is set once, in Start, so a later language change does not update it.
        text.text = LocManager.GetText(LocalizationKey);
    }
}
