using System.Collections.Generic;
using UnityEngine;

// Position easings (a coin flying from a point to the counter): each one started is kept with its ends.
public class EasingClassRef
{
	public readonly List<KeyValuePair<Vector3, Vector3>> easings = new List<KeyValuePair<Vector3, Vector3>>();

	public void EasingInit(Vector3 from, Vector3 to, EasingClassRef owner)
	{
		owner.easings.Add(new KeyValuePair<Vector3, Vector3>(from, to));
	}
}
