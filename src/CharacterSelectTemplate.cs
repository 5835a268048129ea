/*
 * Holds the character, selected and locked image references for one character select entry.
 */
using Prirarix.Base;
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelectTemplate : MonoBehaviour
{
    public Image CharacterImage;
    public Image SelectedImage;
    public Image LockedImage;
}
