/*
 * Scene singleton exposing a custom GraphicRaycaster; the instance whose Awake runs last is the
 * one reachable.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApplicationManager : MonoBehaviour
{
	public static ApplicationManager instance;

	public GraphicRaycaster customRaycaster;

	private void Awake()
	{
		instance = this;
	}
}
