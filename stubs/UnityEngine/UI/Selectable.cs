// Stand-in for UnityEngine.UI (headless): Selectable and Button; a click invokes onClick when interactable.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Selectable : UIBehaviour
    {
        /// <summary>
        /// Setting this changes no visual state here, whereas Unity's setter also runs the state
        /// transition and deselects a selected object.
        /// </summary>
        public bool interactable { get; set; } = true;

        public virtual bool IsInteractable() { return interactable && CanvasGroup.GroupsAllowInteraction(gameObject); }
        internal override string HostDescribe() { return interactable ? null : "disabled"; }
    }

    public partial class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public partial class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
            onClick.Invoke();
        }
    }
}
