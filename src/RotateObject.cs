/*
 * Unity component whose fields set a rotation about an axis at a speed, with a degree limit,
 * continuous mode and update mode.
 */
using Prirarix;
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	public float speed;
	public float stopAfterDegrees;
	public bool continuousRotation;
	public AnimatorUpdateMode updateMode;
	public Vector3 axis;
	
	private Transform myTransform;
	
	private Quaternion previousRotation;

	private float currentAngleDiff;
	private bool rotateObject;

	private Quaternion startRot;

	private void Awake()
	{
	}

	private void Update()
	{
	}
}
