/*
 * Keeps the player's notification list alongside the one currently shown, a runtime list of
 * unclaimed items, a running counter for ids and a pool of names used by the TEST_ entry points.
 */
using System.Collections.Generic;
using Prirarix.Base;
using UnityEngine;

public class NotificationLog
{
    public class Notification
    {
        public NotificationType type;
        public string title;
        public string fullText;
        public bool readed;
        public string arg1;
        public float val1;
        public float val2;
        /// <summary>
        /// The fields from here down carry NonSerialized, so a serializer honouring it stores only
        /// the fields above; these come back at their defaults.
        /// </summary>
        [System.NonSerialized]
        public int id;
        [System.NonSerialized]
        public Transform instance;
        [System.NonSerialized]
        public Vector3 pos;
        [System.NonSerialized]
        public GLOBALTYPE globalType;
        [System.NonSerialized]
        public GLOBALTYPE productType;
    }

    public List<Notification> listNotifications;
    public Notification activeNotification;
    [System.NonSerialized]
    public List<Notification> unClaimedItems;
    private int notificationRunningId;
    public string[] randomNames;

    private void addNotificationToList(Notification notification) { }

    private string TEST_getRandomName()
    {
        return default;
    }

    public void TEST_addNotification_FriendRequest() { }

    public void TEST_addNotification_ServerNotification() { }

    public void checkNotifications() { }

    public void determineNotification(Notification notification) { }

    public void removeNotificationFromList(Notification notification) { }

    /// <summary>
    /// None is the first member and therefore value 0, the default a Notification's type holds
    /// until it is set.
    /// </summary>
    public enum NotificationType
    {
        None,
        BaseAttacked,
        ServerNotification,
        DailyEvent,
        FriendRequest,
        ClanRequest,
        ClaimResource,
        ClaimUpgrade
    }
}
