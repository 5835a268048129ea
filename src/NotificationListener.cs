/*
 * Configures a notification that a UI element waits for: the event id, notification type, image,
 * scale offset, argument and target RectTransform. Flags control whether the notification object
 * is destroyed on click or on disable and whether it always goes on the overlay canvas.
 */
using static ResLoad;
using UnityEngine;
using UnityEngine.UI;

public class NotificationListener : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	private void OnDestroy()
	{
	}

	public bool handleAndRemoveNotification(NotificationSystem.Notification notification)
	{
		return default;
	}

	public void hideNotification()
	{
	}

	public void setNotificationVisible()
	{
	}

	private void notificationReceived(NotificationSystem.Notification notification)
	{
	}

	private void showNotification()
	{
	}

	public void parentObjectClicked()
	{
	}

	public void removeNotificationObject()
	{
	}

	public bool tutorialRelated;

	public Prirarix.Input.ID notificationEventToListen;

	public Prirarix.Base.NOTIFICATION_TYPE notificationType;

	public LoadedImages notificationImage;

	public Vector3 notificationScaleDiff;

	public string arg;

	public RectTransform targetObject;

	public bool destroyNotificationOnClick;

	public bool destroyNotificationOnDisable;

	public bool notificationAlwaysOnOverLayCanvas;

	/// <summary>
	/// Private and unmarked, so Unity does not serialize these; they hold runtime state only.
	/// </summary>
	private NotificationSystem.Notification showedNotification;

	private GameObject notificationObject;
}
