/*
 * The static mainInstance and its ControlSurface stay null until some code assigns them.
 */
using UnityEngine;

public class ControlArea : MonoBehaviour
{
	public static ControlArea mainInstance;

	public ControlSurface mainInstanceControl;
}
