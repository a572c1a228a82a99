/*
 * Connects the Carousel on the same object to named Model events. The OnAwake method caches the
 * carousel. The OnStart method registers the handlers and then either shows and activates the
 * carousel or hides it. The OnDestroy method removes the same delegates.
 */
using ZalmeNo.Base;
using UnityEngine;

namespace ZalmeNo.Carousel
{
    [RequireComponent(typeof(Carousel))]
    public class CarouselBind : MonoBehaviourExt
    {
        private Carousel _carousel;

        public bool showOnStart = true;

        [OnAwake]
        public void Init()
        {
            _carousel = GetComponent<Carousel>();
        }

        [OnStart]
        public void Bind()
        {
            Model.EventManager.AddAction("CarouselNext", _carousel.Next);
            Model.EventManager.AddAction("CarouselClick", _carousel.Click);
            Model.EventManager.AddAction("CarouselHide", _carousel.Hide);
            // Show leaves the carousel visible but disabled, which resets the items to their
            // starting elements. Activate then enables it and lays it out. At start both run in
            // that order.
            Model.EventManager.AddAction("CarouselShow", CarouselShow);
            Model.EventManager.AddAction("CarouselActivate", CarouselActivate);

            if (showOnStart)
            {
                CarouselShow();
                CarouselActivate();
            }
            else
                _carousel.Hide();
        }

        [OnDestroy]
        public void UnBind()
        {
            // The removals pass the same method groups that were added, and delegates for the same
            // method and target compare equal.
            Model.EventManager.RemoveAction("CarouselNext", _carousel.Next);
            Model.EventManager.RemoveAction("CarouselClick", _carousel.Click);
            Model.EventManager.RemoveAction("CarouselHide", _carousel.Hide);
            Model.EventManager.RemoveAction("CarouselShow", CarouselShow);
            Model.EventManager.RemoveAction("CarouselActivate", CarouselActivate);
        }

        private void CarouselActivate()
        {
            _carousel.Show();
            _carousel.SetEnable(true);
        }

        private void CarouselShow()
        {
            _carousel.Show();
            _carousel.SetEnable(false);
        }
    }
}
