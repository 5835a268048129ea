/*
 * Property attribute carrying a float range, kept exactly as passed.
 */
using System;
using UnityEngine;

public class MinMaxAttribute : PropertyAttribute
{
	public float Min;
	public float Max;

	public MinMaxAttribute(float min, float max)
	{
		Min = min;
		Max = max;
	}
}
