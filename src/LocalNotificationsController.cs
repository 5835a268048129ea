/*
 * Adds no members to LocalNotificationsControllerBase; its behavior comes from that base class.
 */
using Prirarix.Base;

public class LocalNotificationsController : LocalNotificationsControllerBase
{
}
