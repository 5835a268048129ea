/*
 * Stores a power-up icon id and shows its sprite, loaded through ResLoad, on the indicator's icon
 * image.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PowerUpIndicator : MonoBehaviour
{  
    public Image FillImage;
    public Image PowerUpIcon;
    [System.NonSerialized]
    public ResLoad.Images iconValue;
    public void SetupIndicator(ResLoad.Images icon) {
        iconValue = icon;
        PowerUpIcon.sprite = ResLoad.GetImage(icon);
    }
}
