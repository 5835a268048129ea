/*
 * Holds inspector references for one accessory UI entry: its type, input listener, images and
 * locked marker.
 */
using Prirarix.Base;
using UnityEngine;
using UnityEngine.UI;

public class AccessoryTemplate : MonoBehaviour
{
    public Enums.AccessoryType AccessoryType;
    public InputListener InputListener;
    public Image AccessoryBGImage;
    public Image AccessoryImage;
    public GameObject LockedImage;
}
