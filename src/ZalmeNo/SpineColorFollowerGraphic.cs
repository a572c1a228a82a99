/*
 * Copies a Spine slot's colour onto a UI Graphic every frame, so the graphic tracks the slot's
 * colour as it changes. The slot is looked up once by name in Awake, and onlyAlpha limits the copy
 * to the alpha channel.
 */
using Spine.Unity;
using ZalmeNo;
using ZalmeNo.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo
{
    [RequireComponent(typeof(Graphic))]
    public class SpineColorFollowerGraphic : MonoBehaviour
    {
        [SerializeField] private SkeletonGraphic skeletonGraphic;
        [SpineSlot(dataField = "skeletonGraphic")] [SerializeField] private string slotName;
        [SerializeField] private bool onlyAlpha;

        private Graphic _component;
        private Spine.Slot _slot;

        private void Awake()
        {
            _component = GetComponent<Graphic>();
            _slot = skeletonGraphic.Skeleton.FindSlot(slotName);
        }

        private void Update()
        {
            _component.color = onlyAlpha ? _component.color.SetA(_slot.GetColor().a) : _slot.GetColor();
        }
    }
}
