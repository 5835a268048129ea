/*
 * Component with per-axis flags, adaptX and adaptY, checked at Start.
 */
using DG.Tweening;
using UnityEngine;

public class AdaptToParentScale : MonoBehaviour
{
	private void Start()
	{
	}

	public bool adaptX;

	public bool adaptY;
}
