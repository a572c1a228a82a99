/*
 * Shows one sprite from its array on the Image, chosen by ElementIndex, and Init starts it on the
 * first sprite.
 */
using System;
using ZalmeNo.Base;
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Carousel
{
    [RequireComponent(typeof(Image))]
    public class CarouselItemUIImage : CarouselItem
    {
        public Sprite[] sprites;
        protected Image Image;
        protected int index;

        [OnAwake]
        public void Init()
        {
            Image = GetComponent<Image>();
            Image.sprite = sprites[0];
        }

        public override int ElementIndex
        {
            get => index;
            set
            {
                // Negative values become the last index, so -1 and -5 both select the last sprite.
                // Larger values wrap, so with 3 sprites a value of 4 selects index 1.
                if (value < 0)
                    value = sprites.Length - 1;

                index = Math.Abs(value % sprites.Length);
                Image.sprite = sprites[index];
            }
        }

        public override int ElementCount => sprites.Length;
    }
}
