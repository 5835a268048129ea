/*
 * Extends the shared object info with a type flag and team id, and answers two questions: whether
 * the object can be targeted, and whether a point above it is on screen with a clear line from the
 * camera.
 */
using UnityEngine;

public class ObjectGlobalInfo : ObjectGlobalInfoBase
{
    public Prirarix.Base.GLOBALTYPE_FLAG GLOBALTYPE_FLAG;
    public sbyte teamId;

    public bool CanBeTargetted()
    {
        return !killed && gameObject.activeInHierarchy;
    }

    public bool IsVisibleOnScreen(float yHeight, int layerMaskToCheckLOS)
    {
        Camera cam = MainBase.ActiveCamera != null ? MainBase.ActiveCamera : Camera.main;
        if (cam == null)
            return false;
        Vector3 target = transform.position + new Vector3(0, yHeight, 0);
        Vector3 viewport = cam.WorldToViewportPoint(target);
        // A z at or below 0 means the point is behind the camera.
        if (viewport.z <= 0 || viewport.x < 0 || viewport.x > 1 || viewport.y < 0 || viewport.y > 1)
            return false;
        return !Physics.Linecast(cam.transform.position, target, layerMaskToCheckLOS);
    }
}
