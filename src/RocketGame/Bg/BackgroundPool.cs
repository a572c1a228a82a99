/*
 * Spawns pooled background items at the top or right edge of its RectTransform. Each frame it
 * moves them by Direction until they leave past the left or bottom edge. The multiplier handler
 * sets both Multiplier and how many pool slots may be active, using the alpha of delayFill. Colour
 * changes are pushed to every pooled item. All items are created in Awake, and Refresh spawns at
 * most one item per delay interval.
 */
using System.Collections.Generic;
using FenneLia.Components;
using RocketGame.Events;
using SolreTec;
using ZalmeNo;

using UnityEngine;

namespace RocketGame.Bg {
    public class BackgroundPool : MonoBehaviour, IMultiplierable {

        [SerializeField] protected int count;
        [SerializeField] protected float delay;
        [SerializeField] protected float speedMultiplier;
        [SerializeField] protected float m_MaxMultiplier = 32;
        protected float internalDelay;
        protected int internalCount;

        [SerializeField] protected BackgroundItem prefabItem;
        protected ObjPool<BackgroundItem> objPool;
        /// <summary>
        /// Only the alpha channel is read, as a factor against the multiplier's progress.
        /// </summary>
        [SerializeField] protected Gradient delayFill;

        public float Multiplier {
            get; set;
        }

        public Vector2 Direction {
            get; set;
        }

        private float m_Delay;
        public float Speed;
        Rect m_Rect;

        public void MultipleChangedHandler(float value) {
            // Multiplier is value times the alpha at 1 - value/max. With max 32 and value 8, the
            // alpha is taken at 0.75.
            Multiplier = delayFill.Evaluate(Mathf.Clamp01(1 - (value / m_MaxMultiplier))).a * (value);
            // The allowed item count is the floor of count times the alpha at value/max, clamped
            // to 1 from value 32 up. With count 10 and alpha 0.45, the result is 4.
            internalCount = Mathf.FloorToInt(count * delayFill.Evaluate(Mathf.Clamp01((value / m_MaxMultiplier))).a);
        }

        private void DirectionChangedHandler(Vector2 value) {
            // Items move opposite to the given direction; (1,1) with speedMultiplier 2 and Speed 2
            // gives (-4,-4).
            Direction = -value * speedMultiplier * Speed;
        }

        public void ColorChangedHandler(Color value)
        {
            for (int i = 0; i < objPool.List.Count; i++)
            {
                objPool.List[i].SetColor(value);
            }
        }

        private void Awake() {
            Init();
        }

        private void Update() {
            Refresh();
        }

        private void Refresh() {
            if (m_Delay < 0f) {
                for (int i = 0; i < objPool.List.Count; i++) {
                    // Only free slots with an index below internalCount can spawn, and the first
                    // one found is used. Active items above the limit keep flying until they
                    // leave.
                    if (objPool.List[i].IsUsed == false && i < internalCount) {
                        objPool.Reuse(transform, GetStartPosition(), default);
                        break;
                    }
                }
                // The next spawn comes after 50% to 100% of internalDelay.
                m_Delay = internalDelay * Random.Range(0.5f, 1f);
            }
            for (int i = 0; i < objPool.List.Count; i++) {
                // An item is released once it is past the left edge by more than its width, or
                // below the bottom edge by more than its height.
                if (objPool.List[i].RectTransform.anchoredPosition.x < -m_Rect.width / 2 - objPool.List[i].RectTransform.sizeDelta.x || objPool.List[i].RectTransform.anchoredPosition.y < -m_Rect.height / 2 - objPool.List[i].RectTransform.sizeDelta.y) {
                    objPool.Release(objPool.List[i]);
                }
                if (objPool.List[i].IsUsed) {
                    // Direction is added once per frame, as an offset in anchored units.
                    objPool.List[i].RectTransform.anchoredPosition += Direction;
                }
            }
            m_Delay -= Time.deltaTime;
        }

        private void Init() {
            internalCount = count;
            internalDelay = delay;
            objPool = new ObjPool<BackgroundItem>();
            // The rect is read once here; later resizes do not change spawn or release bounds.
            m_Rect = (transform as RectTransform).rect;
            for (int i = 0; i < count; i++) {
                objPool.Create(prefabItem, transform);
            }
        }

        protected Vector2 GetStartPosition() {
            // About 75% of items start just above the top edge, the rest just past the right edge.
            if (Random.value >= 0.25f)
            {
                // x spans -0.3·width to 0.7·width, so some items start beyond the right corner.
                return new Vector2(Random.Range(-m_Rect.width / 2 * 0.6f, m_Rect.width / 2 + m_Rect.width / 2 * 0.4f), m_Rect.height / 2 + (prefabItem.transform as RectTransform).sizeDelta.y);
            }
            else
            {
                // y spans -0.3·height to 0.7·height, offset by the prefab's width beyond the right
                // edge.
                return new Vector2(m_Rect.width / 2 + (prefabItem.transform as RectTransform).sizeDelta.x, Random.Range(-m_Rect.height / 2 * 0.6f, m_Rect.height / 2 + m_Rect.height / 2 * 0.4f));
            }
        }

        public void Release(BackgroundItem item) {
            objPool.Release(item);
        }
    }
}
