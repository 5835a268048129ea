/*
 * Lazily found singleton for a cheat panel. Start wires the open button to toggle the panel and
 * the close button to hide it, and copies the unlimited-energy toggle into a flag. That flag is
 * read only in Start, so IsUnlimitedEnergy reports the toggle as it was then.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

public class CheatController : MonoBehaviour
{
    public static CheatController Instance
    {
        get
        {
            // The scene search repeats on each access while no instance is found.
            if (CheatController._instance == null)
            {
                CheatController._instance = UnityEngine.Object.FindObjectOfType<CheatController>();
            }
            return CheatController._instance;
        }
    }

    private void Start()
    {
        this.CloseBtn.onClick.AddListener(delegate()
        {
            this.Panel.SetActive(false);
        });
        this.OpenBtn.onClick.AddListener(delegate()
        {
            this.Panel.SetActive(!this.Panel.activeSelf);
        });
        this._isUnlimitedEnergy = this.UnlimitedEnergyBtn.isOn;
    }

    public bool IsUnlimitedEnergy()
    {
        return this._isUnlimitedEnergy;
    }

    private void Update()
    {
    }

    private static CheatController _instance;

    [SerializeField]
    private Button CloseBtn;

    [SerializeField]
    private Button OpenBtn;

    [SerializeField]
    private Toggle UnlimitedEnergyBtn;

    [SerializeField]
    private GameObject Panel;

    private bool _isUnlimitedEnergy;

    /// <summary>
    /// Plain fields that the site and difficulty cheat scripts read and cycle.
    /// </summary>
    public Enums.Site CurrentSite;

    public Enums.BlockDifficulty CurrentDifficulty;
}
