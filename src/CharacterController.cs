/*
 * Abstract character base whose high-jump and vehicle hooks do nothing unless a subclass overrides
 * them.
 */
using UnityEngine;

public abstract class CharacterController : CharacterBase
{
    public virtual void SetItemHighJumpEnabled(bool enabled)
    {
    }

    public virtual void DestroyVehicle()
    {
    }
}
