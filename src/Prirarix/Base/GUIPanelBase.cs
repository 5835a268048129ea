/*
 * Base for UI panels. Subclasses supply init, show, updateUI, closing, destroyed and
 * animatorEventFinished, while the base holds the per-panel settings and the close sequence. A
 * close starts at Close, which hands the panel to GUIManager.instance. CloseInternal marks the
 * panel as closing and runs the subclass hooks, then either finishes at once or waits for
 * AnimatorEventCall. Awake caches the transform and raycaster that the other members use.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Prirarix.Base
{
    public abstract class GUIPanelBase : MonoBehaviour
    {
        public GUIPANEL panelType;
        [Tooltip("The game will automatically make panels into a dim background when multiple panels are added.")]
        public bool dialogPanel;
        [SerializeField]
        protected GUIPanel_CloseAction CloseAction;

        public RectTransform ResizableContent;
        public Transform[] ScaleWithScreenSizeChange;
        public Vector3 startPos;
        [NonSerialized]
        public Transform myTransform;
        [NonSerialized]
        public UnityEngine.UI.GraphicRaycaster myGraphicRaycaster;
        public bool addPanelCloser;
        public bool ignoreAnimationHelper;
        [Tooltip("If enabled, it will always allow the app to have inputs even after the panel has been closed. May introduce unwanted freeze ups if the panel isn't closed properly. Requires extra close button set! "+
        "This option is normally useful for 2D overlays.")]
        public bool rayCastAlwaysEnabled;
        [NonSerialized]
        public int id;
        public InputListener closeButton;
        public Transform linkedItem;
        public PanelInteraction panelInteraction;
        public bool disableInputsWhenOpened;
        public Transform darkening;
        [Tooltip("If -1 = keep disabled until overriden, >0 = keep disabled at least this and until overriden")]
        public float overrideInputDisableDelay = 0.8f;
        public GuiPanelFlags guiPanelFlags;

        public abstract void init(object[] args, AsyncLoad[] linkedLoads);

        public abstract void show();
        public abstract void updateUI(GUIPANELUPDATEACTION updateAction);
        /// <summary>
        /// Set by CloseInternal and never cleared in this class, so it stays true once a close has
        /// begun.
        /// </summary>
        public bool isClosing { get; protected set; }
        protected abstract void closing();

        /// <summary>
        /// Acts only when CloseAction is Close, and then takes the animated path (closeImmediate
        /// false); other CloseAction values make the click do nothing unless a subclass overrides
        /// this.
        /// </summary>
        public virtual void closeButton_Clicked()
        {
            if (CloseAction == GUIPanel_CloseAction.Close)
            {
                Close(false);
            }
        }

        protected abstract void destroyed();

        /// <summary>
        /// GetComponent returns null when this object has no GraphicRaycaster, and
        /// SetGraphicRaycasterEnabled depends on this cached reference.
        /// </summary>
        private void Awake()
        {
            myGraphicRaycaster = GetComponent<GraphicRaycaster>();
            myTransform = this.transform;
        }

        public void OnDestroy()
        {
            destroyed();
        }

        protected virtual void close_handleDestroyBackground(bool destroyBackground)
        {
        }

        /// <summary>
        /// Does not run the close steps itself but passes the panel to
        /// GUIManager.instance.CloseGuiPanel.
        /// </summary>
        public void Close(bool closeImmediate, bool destroyBackground = false)
        {
            GUIManager.instance.CloseGuiPanel(this, closeImmediate, destroyBackground);
        }
        
        /// <summary>
        /// The close button is dropped and isClosing set before closing() runs, so the subclass
        /// hook already sees the panel as closing; without closeImmediate, animatorEventFinished
        /// waits for AnimatorEventCall.
        /// </summary>
        public void CloseInternal(bool closeImmediate, bool destroyBackground = false)
        {
            closeButton = null;
            isClosing = true;
            this.close_handleDestroyBackground(destroyBackground);
            closing();
            if (closeImmediate)
            {
                animatorEventFinished();
            }
        }

        protected abstract void animatorEventFinished();

        public void AnimatorEventCall()
        {
            animatorEventFinished();
        }
        
        public GUIPanel_CloseAction GetCloseAction()
        {
            return this.CloseAction;
        }
        public void SetCloseAction(GUIPanel_CloseAction action){
            this.CloseAction = action;
        }

        public void SetGraphicRaycasterEnabled(bool enabled)
        {
            myGraphicRaycaster.enabled = enabled;
        }

        /// <summary>
        /// Enum.HasFlag is true only when every bit of flag is set, so a zero-valued flag always
        /// yields true.
        /// </summary>
        public bool CheckFlag(GuiPanelFlags flag)
        {
            return this.guiPanelFlags.HasFlag(flag);
        }
    }
}
