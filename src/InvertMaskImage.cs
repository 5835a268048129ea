/*
 * Image subclass that overrides the material used for rendering, returning null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InvertMaskImage : Image
{
	public override Material materialForRendering
	{
		get
		{
			return null;
		}
	}

	[NonSerialized]
	private Material mat;
}
