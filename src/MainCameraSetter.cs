/*
 * An empty component with no fields or methods of its own.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using Prirarix.Base;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

public class MainCameraSetter : MonoBehaviour
{
}
