using UnityEngine;

/// <summary>
/// Scene singleton holding the game-wide managers the skills reach.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public QuickTimeEventManager quickTimeEventManager;

    void Awake()
    {
        instance = this;
    }
}
