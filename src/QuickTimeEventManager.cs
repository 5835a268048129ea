using QuestionMark.StateChange;
using UnityEngine;

/// <summary>
/// Quick-time event screen effects; the blackout overlay is shown while the blackout state is on.
/// </summary>
public class QuickTimeEventManager : MonoBehaviour
{
    public GameObject blackout;
    public bool blackoutOn;

    /// <summary>
    /// Trigger flips the blackout state.
    /// </summary>
    public void SetBlackoutState(StateChangeType stateChange)
    {
        if (stateChange == StateChangeType.Trigger)
        {
            blackoutOn = !blackoutOn;
        }

        if (blackout != null)
        {
            blackout.SetActive(blackoutOn);
        }
    }
}
