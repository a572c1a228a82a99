/*
 * Lays out 2*count+1 clones of a prototype item around a centre slot and scales and places each by
 * its distance from the centre. Refresh lays the items out for a fractional shift. Next animates a
 * one-step shift, then advances deltaIndex so the content moves instead of the items. The Model
 * integer named by fieldAddValue offsets which element each slot shows.
 */
using System;
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace ZalmeNo.Carousel
{
    public class Carousel : MonoBehaviourLight
    {
        public int count = 2;
        public float scaleFactor = 0.7f;
        public Vector2 positionFactor;
        public Vector2 positionOffset;
        public float speed = 0.2f;

        public string fieldAddValue = "";
        protected int deltaIndex;
        protected List<CarouselItem> items = new List<CarouselItem>();
        public CarouselItem protoImage;
        private bool _enable;

        private int Offset => Model.GetInt(fieldAddValue, 0);

        private void Awake()
        {
            Init();
        }

        public virtual void Init()
        {
            for (var i = -count; i <= count; i++)
            {
                var item = Instantiate(protoImage, protoImage.transform.parent);
                InstantiateProtoInit(item);
                item.gameObject.SetActive(true);
                item.name = $"LobbyItem_{i}";


                // Slot i shows i+Offset, wrapped into the element range. With count
                // 2, Offset 0 and 3 elements, slot -1 gives -1, plus 3 is 2, and mod 3 is 2.
                var realIndex = (((i + Offset) % item.ElementCount) + item.ElementCount) % item.ElementCount;
                item.ElementIndex = realIndex;
                items.Add(item);
            }

            Destroy(protoImage.gameObject);
            Refresh();
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void SetEnable(bool active)
        {
            if (!active)
            {
                // Disabling resets deltaIndex, restores each slot's starting element and float
                // index, and marks the items inactive. It does not call Refresh, so the positions
                // stay as they were.
                deltaIndex = 0;
                for (var i = -count; i <= count; i++)
                {
                    var item = items[i + count];
                    var realIndex = (((i + Offset) % item.ElementCount) + item.ElementCount) % item.ElementCount;
                    item.ElementIndex = realIndex;
                    item.SetElementFloatIndex(realIndex);
                    item.Active = false;
                }

                _enable = false;
            }
            else
            {
                if (_enable)
                    return;
                deltaIndex = 0;
                Refresh();
                _enable = true;
            }
        }

        public virtual void Refresh(float delta = 0f)
        {
            for (var i = -count; i <= count; i++)
            {
                var index = i + count;
                var item = items[index];
                // Scale falls linearly with distance and stops at 0. With scaleFactor 0.7 it is 1
                // at the centre, 0.3 one slot out and 0 beyond.
                var scale = Vector3.one * Mathf.Max(1f - Mathf.Abs((i + delta)) * scaleFactor, 0f);

                item.RectTransformThis.SetSiblingIndex(count - Math.Abs((int) (i + delta)));
                // x is distance times positionFactor.x raised to that distance, so factors below 1
                // pull outer items inward. With factors (0.8, 1) and offsets (200, 10), slot 2
                // sits at x=256, y=20.
                var position = new Vector3(
                    (i + delta) * Mathf.Pow(positionFactor.x, Mathf.Abs(i + delta)) * positionOffset.x,
                    Mathf.Abs(i + delta) * positionFactor.y * positionOffset.y, 1);
                item.transform.localPosition = position;
                item.transform.localScale = scale;
                item.SetElementFloatIndex(i + delta);
            }
        }

        public virtual void Click()
        {
            var middleIndex = count;
            items[middleIndex].Click();
        }

        public virtual void Next()
        {
            // If a shift is still playing, that step is applied at once before a new path starts.
            if (Path?.IsPlaying ?? false)
            {
                deltaIndex += 1;

                for (var i = -count; i <= count; i++)
                {
                    var index = i + count;
                    items[index].ElementIndex =
                        (((i + Offset) % items[index].ElementCount) + deltaIndex + items[index].ElementCount) %
                        items[index].ElementCount;
                }

                Refresh();
            }

            // Eases Refresh's delta from 0 to -1, which slides every item one slot left. The
            // action at the end advances deltaIndex, so each item takes over the element its right
            // neighbour showed, and Refresh(0) restores the resting layout with no visible jump.
            Path = EasingPath.EasingLinear(new CPath(), speed, 0, -1, Refresh).Action(() =>
            {
                deltaIndex += 1;
                for (var i = -count; i <= count; i++)
                {
                    var index = i + count;
                    items[index].ElementIndex =
                        (((i + Offset) % items[index].ElementCount) + deltaIndex + items[index].ElementCount) %
                        items[index].ElementCount;
                }

                Refresh();
            });
        }

        protected virtual void InstantiateProtoInit(CarouselItem item)
        {
        }
    }
}
