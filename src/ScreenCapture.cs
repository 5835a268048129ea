/*
 * Declares RunType choices for capturing with or without UI and characters.
 */
using UnityEngine;

public sealed class ScreenCapture : ScreenCaptureBase
{
    public enum RunType
    {
        Everything,
        NoUi,
        NoChar,
        NoCharNoUi
    }
}
