/*
 * Keeps a list of notifications and a list of registered NotificationListener components. The
 * static instance has a private setter, so only this class can assign it. Each Notification
 * carries an integer id, an event id, a multiple-listener flag and two string arguments.
 */
using System.Collections.Generic;
using UnityEngine;

public class NotificationSystem : MonoBehaviour
{
	public class Notification
	{
		public int notificationID;

		public Prirarix.Input.ID notificationEvent;

		public bool canHaveMultipleListeners;

		public string arg;

		public string arg2;
	}

	public static NotificationSystem instance
	{
		get;
		private set;
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void registerNotificationListener(NotificationListener listener)
	{
	}

	public void removeNotificationListener(NotificationListener listener)
	{
	}

	public void destroyNotificationObjectWithEvent(Prirarix.Input.ID notificationEvent, string arg, bool removeEvent, bool canHaveMultipleEvents)
	{
	}

	/// <summary>
	/// replaceNotificationWithSameEvent defaults to false, so callers may pass only four arguments.
	/// </summary>
	public void registerNotificationEvent(Prirarix.Input.ID notificationEvent, bool canHaveMultipleListeners, string arg, string arg2, bool replaceNotificationWithSameEvent = false)
	{
	}

	private bool addNotificationToList(Notification notification)
	{
		return default(bool);
	}

	private void checkListenerForNotifications(NotificationListener listener)
	{
	}

	private List<Notification> notificationList;

	private List<NotificationListener> notificationListeners;

	private int previousEventID;
}
