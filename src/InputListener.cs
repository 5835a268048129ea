/*
 * Turns pointer input on a UI element into a reflective call of the method named methodName on the
 * component named componentName. Pointer down, up and click all feed HandlePointer, which lets
 * through only a call that follows a press and a release. It then fills the method's parameters
 * from arg1, arg2 and this listener through getParams.
 */
using System;
using System.Globalization;
using UnityEngine;
using Prirarix.Input;
using Prirarix.Base;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Reflection;

public class InputListener : InputFlagsUiElement, IPointerClickHandler, IEventSystemHandler, IPointerDownHandler, IPointerUpHandler {
	public UnityEngine.GameObject target;
	[Tooltip("if replaceTarget was set then subclasses will reference it rather than 'target'")]
	public Transform replaceTarget;
	public string componentName;
	public string methodName;

	public string arg1;
	public Prirarix.Input.ID arg2;

	public bool muteClickAudio = false;

	bool isButton = false;
	bool buttonPressed = false;
	bool buttonIsPressed = false;

	Vector2 pressedPosition;
	Vector2 defaultPosition;

	RectTransform myRectTransform;

	public struct EventInfo {
		bool playAnimation;
		string arg1;
	}

	void	OnEnable() {
	}

	void	Start() {
		base.Start();
	}

	void	Update() {
		if (!isButton) { return; }

		if (Input.GetMouseButtonDown(0)) {
			myRectTransform = this.gameObject.GetComponent<RectTransform>();
			if (myRectTransform) {
				defaultPosition = myRectTransform.anchoredPosition;
			}
			buttonIsPressed = true;
		}

		if (!Input.GetMouseButton(0)) {
			if (buttonIsPressed) {
				if (myRectTransform) {
					myRectTransform.anchoredPosition = defaultPosition;
				}
			}
			buttonIsPressed = false;
		}
	}

	public void	SetArgs(string arg1, ID arg2) {
		 this.arg2 = arg2;
		 SetArg1(arg1);
	}

	public void	SetArg1(string arg1) { this.arg1 = arg1; }
	public void	SetArg2(ID arg2) { this.arg2 = arg2; }

	public virtual void OnPointerDown(PointerEventData eventData) {
		HandlePointer(eventData);
	}

	public virtual void OnPointerUp(PointerEventData eventData) {
		HandlePointer(eventData);
	}

	public virtual void OnPointerClick(PointerEventData eventData) {
		HandlePointer(eventData);
	}

	void	HandlePointer(PointerEventData eventData) {
		// GetChild(0) runs on every pointer event, so target must have at least one child; that
		// child is searched when target itself lacks the component.
		Transform t = target.transform.GetChild(0);
		myRectTransform = this.gameObject.GetComponent<RectTransform>();

		// A press arrives before pointerPress is set; its release comes next, then the click.
		if (eventData.pointerPress == null) { buttonPressed = true; return; }
		if (buttonPressed) { buttonPressed = false; return; }

		Component comp = target.GetComponent(componentName);
		if (comp == null) { comp = t.GetComponent(componentName); }
		// Public and non-public, instance and static methods all match by name; for a static
		// method Invoke ignores the instance argument.
		MethodInfo method = comp.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		method.Invoke(comp, getParams(method.GetParameters()));
	}

	object[] getParams(System.Reflection.ParameterInfo[] param) {
		object[] ret = new object[param.Length];
		for (int i = 0; i < param.Length; i++) {
			Type type = param[i].ParameterType;
			// The ID test comes before the enum test, so an ID parameter always gets arg2 rather
			// than a parse of arg1. Primitives parse with the invariant culture: arg1 "1.5" gives
			// 1.5f for a float parameter under any locale. Any other parameter gets its declared
			// default, or else the default value for its type.
			if (type == typeof(string)) { ret[i] = arg1; }
			else if (type == typeof(ID)) { ret[i] = arg2; }
			else if (type == typeof(InputListener)) { ret[i] = this; }
			else if (type.IsEnum && !string.IsNullOrEmpty(arg1)) { ret[i] = Enum.Parse(type, arg1); }
			else if (type.IsPrimitive && !string.IsNullOrEmpty(arg1)) { ret[i] = Convert.ChangeType(arg1, type, CultureInfo.InvariantCulture); }
			else if (param[i].HasDefaultValue) { ret[i] = param[i].DefaultValue; }
			else { ret[i] = type.IsValueType ? Activator.CreateInstance(type) : null; }
		}
		return ret;
	}
}
