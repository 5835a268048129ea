/*
 * Caches its own collider and lane object on Awake and holds an editable ramp length.
 */
using UnityEngine;
#pragma warning disable 0649

public class Ramp : MonoBehaviour
{
	Collider MyCollider;
	LaneObject MyLaneObject;
	public float RampLength;
	
	void Awake ()
    {
		MyCollider = GetComponent<Collider>();
		MyLaneObject = GetComponent<LaneObject>();
	}
}
