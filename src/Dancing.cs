using UnityEngine;

/// <summary>
/// The player's dance with a roto partner.
/// </summary>
public partial class Dancing : MonoBehaviour
{
    [System.NonSerialized] public bool isDancing;
    [System.NonSerialized] public RotoNPC partner;

    public void Dance(bool dance, RotoNPC partner)
    {
        isDancing = dance;
        this.partner = dance ? partner : null;
    }
}
