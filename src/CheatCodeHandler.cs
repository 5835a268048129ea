using UnityEngine;

/// <summary>
/// Holds the cheat code entered in a debug build.
/// </summary>
public class CheatCodeHandler : MonoBehaviour
{
    public const string SKIP_BUTTON_HYPERMAX = nameof(SKIP_BUTTON_HYPERMAX);

    public static CheatCodeHandler Instance;

    public string cheatCode;

    void Awake()
    {
        Instance = this;
    }

    public string GetCheatCode()
    {
        return cheatCode;
    }
}
