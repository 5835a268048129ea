using UnityEngine;
using Solroto.Transitions;
using Prirarix.Input;
using Prirarix.Base;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Reflection;

/// <summary>
/// Turns pointer presses into events and returns a button to its anchored position when the press
/// ends.
/// </summary>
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
				// The position saved when the press starts is the one restored on release.
				defaultPosition = myRectTransform.anchoredPosition;
			}
			buttonIsPressed = true;
		}

		// Release is found by polling. Once button 0 is no longer held, a pressed element snaps
		// back a single time.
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
		// target must be set and must have at least one child, because GetChild(0) throws
		// otherwise.
		Transform t = target.transform.GetChild(0);
		myRectTransform = this.gameObject.GetComponent<RectTransform>();
	}

	object[] getParams(System.Reflection.ParameterInfo[] param) {
		return null;
	}
}
