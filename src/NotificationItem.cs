/*
 * Unity component for one notification entry that holds its NotificationLog.Notification and a
 * show type, with fields for position, scale, distance and speed; its methods have empty bodies.
 */
using System;
using UnityEngine;

public class NotificationItem : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Update()
	{
	}

	private void enlarge()
	{
	}

	private void move()
	{
	}

	public void show(NotificationItem.NOTIFICATIONITEMSHOWTYPE showType, RectTransform target)
	{
	}

	private void destroyItem()
	{
	}

	/// <summary>
	/// NonSerialized keeps Unity from saving this field or showing it in the Inspector, so it holds
	/// only what runtime code assigns.
	/// </summary>
	[NonSerialized]
	public NotificationLog.Notification myNotification;

	private RectTransform myRectTransform;

	private Vector3 targetPosition;

	private float dist;

	private float speed;

	private Vector3 targetScale;

	public NotificationItem.NOTIFICATIONITEMSHOWTYPE myNotificationShowType;

	/// <summary>
	/// NONE is the zero value, which a fresh field of this enum holds.
	/// </summary>
	public enum NOTIFICATIONITEMSHOWTYPE
	{
		NONE,
		MOVEITEM,
		ENLARGEMOVEITEM
	}
}
