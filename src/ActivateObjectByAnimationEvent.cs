/*
 * Component holding effect objects, with a method animation events can call.
 */
using UnityEngine;

public class ActivateObjectByAnimationEvent : MonoBehaviour
{
	public void ActivateEffect(AnimationEvent animationEvent)
	{
	}

	public GameObject[] effect;
}
