/*
 * Holds animation clip pairs as a list with a string-keyed indexer.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationClipOverrides : List<KeyValuePair<AnimationClip, AnimationClip>>
{
	public AnimationClip this[string name]
	{
		get
		{
			return null;
		}

		set
		{
		}
	}
}
