/*
 * An empty component base for local notification controllers.
 */
using UnityEngine;

public class LocalNotificationsControllerBase : MonoBehaviour
{
}
