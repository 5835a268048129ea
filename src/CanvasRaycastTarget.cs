/*
 * A UI Graphic for raycast hits whose material and vertex dirty calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Canvas Raycast Target")]
public class CanvasRaycastTarget : Graphic
{
    public override void SetMaterialDirty() {}
    public override void SetVerticesDirty() {}
}
