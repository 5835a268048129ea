/*
 * Sets a label's text and restarts a LeanTween that moves the label vertically from its starting
 * local position. Start records that position, and each later call first puts the label back
 * there.
 */
using TMPro;
using UnityEngine;

public class EmojiParticleInfo : MonoBehaviour
{
    public Transform particleParent;

    public TextMeshProUGUI actionText;

    private LTDescr actionTextTween;
    private Vector3 actionTextStartPosition;
    // Start is called before the first frame update
    void Start()
    {
        actionTextStartPosition = actionText.transform.localPosition;
    }

    public void ShowActionText(string text)
    {
        actionText.text = text;
        // The travel distance is the previous tween's span, and the duration is distance/120
        // seconds, so a 60-unit span lasts 0.5 s. With no earlier tween, both stay 0.
        float distance = 0f;
        if (actionTextTween != null)
        {
            distance = actionTextTween.to.y - actionTextTween.from.y;
            LeanTween.cancel(actionTextTween.id);
            actionText.transform.localPosition = actionTextStartPosition;
        }

        Vector3 startPos = actionText.transform.localPosition;

        actionTextTween = LeanTween.value(actionText.gameObject, (float f) => actionText.transform.localPosition = new Vector3(startPos.x, f, startPos.z), startPos.y, startPos.y + distance, distance / 120f);
    }
}
