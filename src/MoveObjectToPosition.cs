/*
 * Declares a Unity component with fields for a target position, a Transform and a public speed,
 * and its methods have empty bodies.
 */
using UnityEngine;

public class MoveObjectToPosition : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void setNewTarget(Vector3 targetPos)
	{
	}

	private Vector3 targetPos;

	private Transform myTransform;

	public float speed;
}
