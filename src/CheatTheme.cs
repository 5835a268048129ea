using System;
using TMPro;
using UnityEngine;

public class CheatTheme : MonoBehaviour
{
    private void Start()
    {
    }

    private void UpdateSite()
    {
        this.nameTxt.text = CheatController.Instance.CurrentSite.ToString().ToUpper();
    }

    /// <summary>
    /// Wraps from the last site before the COUNT sentinel back to 0. This assumes the enum values run
    /// contiguously from 0.
    /// </summary>
    public void OnNextClick()
    {
        int num = (int)CheatController.Instance.CurrentSite;
        int num2 = 0;
        if (Enum.GetValues(typeof(Enums.Site)).Length != 0)
        {
            num2 = (num + 1) % (Enum.GetValues(typeof(Enums.Site)).Length - 1);
        }
        CheatController.Instance.CurrentSite = (Enums.Site)num2;
    }

    /// <summary>
    /// Wraps from 0 to the last site before COUNT. With three sites and COUNT, 0 goes to 2.
    /// </summary>
    public void OnPrevClick()
    {
        int num = (int)CheatController.Instance.CurrentSite;
        int num2;
        if (num <= 0)
        {
            num2 = Enum.GetValues(typeof(Enums.Site)).Length - 2;
        }
        else
        {
            num2 = (num - 1) % (Enum.GetValues(typeof(Enums.Site)).Length - 1);
        }
        CheatController.Instance.CurrentSite = (Enums.Site)num2;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.O))
        {
            this.OnNextClick();
        }
        if (Input.GetKeyDown(KeyCode.I))
        {
            this.OnPrevClick();
        }
        this.UpdateSite();
    }

    [SerializeField]
    private TMP_Text nameTxt;
}
