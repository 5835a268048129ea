using UnityEngine;

/// <summary>
/// The player's press input: mouse button 0, which a touch also gives.
/// </summary>
public class PlayerInputController : MonoBehaviour
{
    public static PlayerInputController Instance;

    void Awake()
    {
        Instance = this;
    }

    public bool IsInputDown()
    {
        return Input.GetMouseButtonDown(0);
    }

    public bool GetInputUp()
    {
        return Input.GetMouseButtonUp(0);
    }
}
