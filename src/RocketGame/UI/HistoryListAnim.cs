/*
 * Shows the newest history values as a row of equal-width cells inside a mask, and slides the row
 * by one cell when a full list changes. OnHistoryChanged is the model-bound entry point. It trims
 * the list, adds cloned cells to the pool, sizes the cells and the moving container from the mask
 * width, then either snaps into place or starts Anim. Both paths share the cell pool, _offset and
 * the previous list kept in _last.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools;
using UnityEngine;

namespace RocketGame.UI
{
    public class HistoryListAnim : MonoBehaviourExtBind
    {
        public float spacing = 1;
        public float paddingSide = 4;
        public float timeAnim = 0.5f;
        public int targetCount = 10;
        [Range(0, 1)] public float timeEnableNewElement = 0.75f;
        public AHistoryItem proto;
        public RectTransform rtAnim, rtMask;
        /// <summary>
        /// Cells are only ever added, never removed. When the list is full, the pool holds one
        /// spare cell beyond targetCount so the row can slide without a gap.
        /// </summary>
        protected readonly List<AHistoryItem> items = new List<AHistoryItem>();
        private List<long> _last = new List<long>();
        private float _offset = 0;

        [OnAwake]
        public void Init()
        {
            proto.gameObject.SetActive(false);
            if (rtAnim == null) rtAnim = GetComponent<RectTransform>();
        }

        [Model.Bind]
        public virtual void OnHistoryChanged()
        {
            var h = Model.GetList("History", new List<long>());
            var toView = h.Count <= targetCount ? h : h.Take(targetCount).ToList();

            while (items.Count < (toView.Count == targetCount ? targetCount + 1 : toView.Count))
            {
                var item = Instantiate(proto, transform, false);
                item.gameObject.SetActive(true);
                items.Add(item);
            }

            // The mask width minus the gaps and side padding is split evenly. For example, width
            // 500, spacing 1, padding 4 and 10 cells give (500 - 17) / 10 = 48.3.
            var itemSize = (rtMask.rect.width - (spacing * (targetCount - 1) + paddingSide * 2)) / targetCount;

            items.ForEach(i => i.RectTransformItem.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, itemSize));
            rtAnim.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, rtMask.rect.width + itemSize);

            _offset = -itemSize / 2;
            
            // The row slides only when both the old and new lists are full and differ; while the
            // list is filling up, it just snaps and rewrites the values.
            if (_last.Count == targetCount && toView.Count == targetCount && !_last.SequenceEqual(toView)) Anim(toView);
            else
            {
                rtAnim.localPosition = new Vector2(-_offset, rtAnim.localPosition.y);
                SetValues(toView);
            }

            _last = toView;
        }

        public void Anim(List<long> values)
        {
            Path = CPath.Create();
            // The two linear segments split timeAnim at timeEnableNewElement, so 0.5 s and 0.75
            // give 0.375 s then 0.125 s. The lerp factor runs 0 to 0.75, then 0.75 to 1, so the
            // motion is continuous, and the first cell reappears between the segments.
            Path
                .Action(() =>
                {
                    rtAnim.localPosition = new Vector2(_offset, rtAnim.localPosition.y);
                    SetValues(values);
                    items.First().Disable();
                })
                .EasingLinear(
                    timeAnim * timeEnableNewElement,
                    0,
                    timeEnableNewElement,
                    f =>
                    {
                        rtAnim.localPosition = new Vector2(Mathf.Lerp(_offset, -_offset, f), rtAnim.localPosition.y);
                    })
                .Action(() => { items.First().Enable(); })
                .EasingLinear(
                    timeAnim * (1 - timeEnableNewElement),
                    timeEnableNewElement,
                    1,
                    f =>
                    {
                        rtAnim.localPosition = new Vector2(Mathf.Lerp(_offset, -_offset, f), rtAnim.localPosition.y);
                    });
        }

        protected virtual void SetValues(List<long> values)
        {
            // Values are written to cells by index, so the pool must already hold at least
            // values.Count cells; the spare cell keeps its old value.
            for (int i = 0; i < values.Count; ++i)
            {
                items[i].SetValue(values[i]);
            }
        }
    }
}
