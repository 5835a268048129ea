using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The race screen's elements: retry panel, texts for placement and messages, and the state flags
/// that keep the placement texts hidden.
/// </summary>
public partial class Elements : MonoBehaviour
{
    public partial class UiEngine
    {
        public UieMenuMultiplayerWait uieMenuMultiplayerWait;
    }

    public static Elements instance;

    public GameObject retryPanel;
    public Text zText;
    public Text xText;
    public Text placementText;
    public Text midText;
    public UiEngine uiEngine = new UiEngine();
    [System.NonSerialized] public bool gameMenuOpen;
    [System.NonSerialized] public bool playerBehind;
    [System.NonSerialized] public bool powerUpsActive;

    private void Awake()
    {
        instance = this;
    }
}
