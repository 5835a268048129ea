/*
 * Animates a coin counter: AnimateAdd records a start count and an amount, then each frame Update
 * lerps the shown total toward start plus amount while a "+N" label shows what is left to add.
 * updateUIManual makes Update settle on the saved coin count.
 */
using TMPro;
using UnityEngine;

public class CoinUIController : MonoBehaviour
{
    [SerializeField]
    TMP_Text CoinText;
    [SerializeField]
    TMP_Text CoinAddText;
    float TargetTime;
    float CurrentTime;
    int SavedCoinAdd;
    int SavedCurrentCoin;
    float total_duration;
    void Awake()
    {
        CoinAddText.gameObject.SetActive(false);
    }

    // Start is called before the first frame update
    void Start()
    {
      
    }
    public void AnimateAdd(int currentCoin, int coinadd)
    {
        CurrentTime = 0;
        SavedCoinAdd = coinadd;
        SavedCurrentCoin = currentCoin;
        // LinearTiming returns the target time and writes total_duration through ref; Update
        // compares CurrentTime with the first and divides by the second.
        TargetTime = Config.AnimationText.LinearTiming(currentCoin, currentCoin + coinadd, ref total_duration);
        {
            LeanTween.cancel(gameObject);
            CoinAddText.transform.localScale = Vector3.one;
            CoinAddText.text = "+" + coinadd;
            CoinAddText.gameObject.SetActive(true);
            var canvas = CoinAddText.GetComponent<CanvasGroup>();
            canvas.alpha = 1;

            // The "+N" label fades out over 0.2 seconds and is deactivated 0.5 seconds after that;
            // Update also hides it once CurrentTime passes TargetTime.
            LeanTween.alphaCanvas(canvas, 0, 0.2f).setOnComplete(()
                =>
            {
                LeanTween.delayedCall(0.5f, () =>
                {
                    CoinAddText.gameObject.SetActive(false);
                });
            });
        }
    }

    // Shows the saved coin count at once.
    public void updateUIManual()
    {
        // Update keeps showing the last count's total, so the count is set to the saved coins too.
        SavedCurrentCoin = PlayerData.Save.Coin;
        SavedCoinAdd = 0;
        CoinText.text = PlayerData.Save.Coin.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (CurrentTime < TargetTime)
        {
            // Example: start 100, add 50, total_duration 1: at CurrentTime 0.4 the lerp gives 120,
            // so CoinText shows 120 and the label "+30". Mathf.Lerp clamps its t, so past
            // total_duration the value stays at 150.
            int value = ((int)Mathf.Lerp(SavedCurrentCoin, SavedCurrentCoin + SavedCoinAdd, CurrentTime / total_duration));
            CoinText.text = value.ToString();
            CoinAddText.text = "+" + (SavedCurrentCoin + SavedCoinAdd - value).ToString();
        }
        else if (CurrentTime > TargetTime)
        {
            CoinText.text = ((int)(SavedCurrentCoin + SavedCoinAdd)).ToString();
            CoinAddText.gameObject.SetActive(false);
        }
        CurrentTime += Time.deltaTime;
    }
}
