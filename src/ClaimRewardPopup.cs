/*
 * Shows a coin reward amount and, on claim, runs the close callback, then fades the CanvasGroup
 * and shrinks Popup over 0.2 seconds before destroying the whole object.
 */
using DraraRel.Assets.Game_Scripts;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ClaimRewardPopup : MonoBehaviour
{
    public GameObject Background;
    public GameObject Popup;
    public UnityEngine.UI.Button ClaimBtn;
    public TMPro.TMP_Text CoinText;
    public Action onCloseCallback;

    void Start()
    {
      
    }

    public void ClaimClose()
    {
        onCloseCallback?.Invoke();
        LeanTween.alphaCanvas(GetComponent<CanvasGroup>(), 0, 0.2f);
        LeanTween.scale(Popup, Vector3.zero, 0.2f)
           .setEase(LeanTweenType.easeInBack)
           .setOnComplete(DestroySelf);
    }
    public void Show(int coin)
    {
        CoinText.text = coin.ToString();
        // Any callback assigned before Show is cleared here, so a caller must set onCloseCallback
        // after Show for ClaimClose to run it.
        onCloseCallback = null;
    }
    private void DestroySelf()
    {
        Destroy(gameObject);
    }

  
    // Update is called once per frame
    void Update()
    {
        
    }
}
