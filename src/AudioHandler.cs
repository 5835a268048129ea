/*
 * Unity component holding a static Instance slot, a target Transform with a Vector3 offset, and a
 * cached Transform.
 */
using System;
using UnityEngine;

public class AudioHandler : MonoBehaviour
{
	public static AudioHandler Instance;

	public Transform FollowTarget;
	public Vector3 FollowOffset;
	[NonSerialized]
	public Transform MyTransform;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void LateUpdate()
	{
	}
}
