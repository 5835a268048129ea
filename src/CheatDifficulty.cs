using System;
using TMPro;
using UnityEngine;

public class CheatDifficulty : MonoBehaviour
{
    private void Start()
    {
    }

    private void UpdateDifficulty()
    {
        this.nameTxt.text = CheatController.Instance.CurrentDifficulty.ToString().ToUpper();
    }

    /// <summary>
    /// Wraps from the last value before the COUNT sentinel back to 0. This assumes the enum values run
    /// contiguously from 0.
    /// </summary>
    public void OnNextClick()
    {
        int num = (int)CheatController.Instance.CurrentDifficulty;
        int num2 = 0;
        if (Enum.GetValues(typeof(Enums.BlockDifficulty)).Length != 0)
        {
            num2 = (num + 1) % (Enum.GetValues(typeof(Enums.BlockDifficulty)).Length - 1);
        }
        CheatController.Instance.CurrentDifficulty = (Enums.BlockDifficulty)num2;
    }

    /// <summary>
    /// Wraps from 0 to the last value before COUNT. With three values and COUNT, 0 goes to 2.
    /// </summary>
    public void OnPrevClick()
    {
        int num = (int)CheatController.Instance.CurrentDifficulty;
        int num2;
        if (num <= 0)
        {
            num2 = Enum.GetValues(typeof(Enums.BlockDifficulty)).Length - 2;
        }
        else
        {
            num2 = (num - 1) % (Enum.GetValues(typeof(Enums.BlockDifficulty)).Length - 1);
        }
        CheatController.Instance.CurrentDifficulty = (Enums.BlockDifficulty)num2;
    }

    /// <summary>
    /// N and P step through the difficulties, and the label is refreshed every frame.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.N))
        {
            this.OnNextClick();
        }
        if (Input.GetKeyDown(KeyCode.P))
        {
            this.OnPrevClick();
        }
        this.UpdateDifficulty();
    }

    [SerializeField]
    private TMP_Text nameTxt;
}
