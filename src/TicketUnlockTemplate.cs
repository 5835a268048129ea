using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TicketUnlockTemplate : MonoBehaviour
{
    public Image CheckMark;
    public Image Chosen;
    public Image NotChosen;
    public TextMeshProUGUI goalText;//There is no good way to get the gloal text into trophy view.  This makes it reusable

    /// <summary>
    /// Only the check mark follows the flag; the Chosen and NotChosen images are left as they are.
    /// </summary>
    public void SetSelectedStatus(bool chosen) {
        CheckMark.gameObject.SetActive(chosen);
    }
}
