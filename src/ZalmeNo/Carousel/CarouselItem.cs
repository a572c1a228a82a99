/*
 * Base for carousel elements. Subclasses map an integer element index to content and report how
 * many elements exist. Carousel also passes each item its fractional offset from the centre and
 * forwards clicks to it, and both of those hooks do nothing by default.
 */
using ZalmeNo.Base;
using UnityEngine;

namespace ZalmeNo.Carousel
{
    public abstract class CarouselItem : MonoBehaviourLight
    {
        public RectTransform RectTransformThis { get; private set; }
        public abstract int ElementIndex { get; set; }
        public abstract int ElementCount { get; }

        protected void Awake()
        {
            RectTransformThis = GetComponent<RectTransform>();
        }

        public virtual void SetElementFloatIndex(float f)
        {
        }

        public virtual void Click()
        {
        }

        public virtual bool Active { get; set; }
    }
}
