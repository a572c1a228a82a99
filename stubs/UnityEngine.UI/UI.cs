// Stand-in for Unity's UnityEngine.UI (uGUI components as plain holders of their state), not the library itself.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Material _material;

        public virtual Color color { get; set; } = Color.white;

        // Unity hands out a shared default material when none is set; here each graphic gets its own blank one.
        public virtual Material material
        {
            get { return _material ??= new Material(); }
            set { _material = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;

        public void SetNativeSize()
        {
            // Unity also joins the anchors and divides by pixels per unit; here sizeDelta simply
            // becomes the sprite's rect size.
            if (sprite != null && transform is RectTransform rt)
            {
                rt.sizeDelta = sprite.rect.size;
            }
        }
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
    }

    public class LayoutElement : UIBehaviour
    {
        public virtual float preferredWidth { get; set; } = -1f;
    }

    public class Selectable : UIBehaviour
    {
        protected enum SelectionState
        {
            Normal,
            Highlighted,
            Pressed,
            Selected,
            Disabled
        }

        private bool _interactable = true;
        private bool _pointerInside;

        public bool interactable
        {
            get { return _interactable; }
            set
            {
                if (_interactable == value)
                    return;
                _interactable = value;
                DoStateTransition(CurrentState, false);
            }
        }

        /// <summary>
        /// Pressed and Selected never arise here; Unity's Selectable also tracks pointer presses
        /// and selection.
        /// </summary>
        private SelectionState CurrentState =>
            !_interactable ? SelectionState.Disabled : _pointerInside ? SelectionState.Highlighted : SelectionState.Normal;

        // Unity tints or swaps the target graphic here; the stand-in draws nothing.
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            _pointerInside = true;
            DoStateTransition(CurrentState, false);
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            _pointerInside = false;
            DoStateTransition(CurrentState, false);
        }
    }

    public class Button : Selectable
    {
    }
}
