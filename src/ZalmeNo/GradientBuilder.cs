/*
 * Converts weighted colour lists to and from Unity Gradients, and evaluates a weighted gradient of
 * its own. GradientBuilder writes keys from its items into the serialized gradient, or rebuilds
 * the items from that gradient's keys. GradientCustom turns weights into cumulative positions on
 * first evaluation and blends the two neighbouring colours.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ZalmeNo
{
    public class GradientBuilder : MonoBehaviour
    {
        [SerializeField] private List<GradientColorItem> items = new List<GradientColorItem>();

        [SerializeField] private Gradient gradient;
        [SerializeField] private GradientMode gradientMode;

        public Gradient BuildGradient()
        {
            var weightSum = items.Sum(i => i.weight);
            // Keys are spaced by weight, starting at 0. Weights 1, 2, 1 sum to 4, so step is 1/3
            // and the times are 0, 1/3 and 1; the last item's weight never moves a key.
            var step = 1f / (weightSum - 1f);
            var lastValue = 0f;
            gradient = new Gradient();
            var colors = new List<GradientColorKey>();
            items.ForEach(i =>
            {
                colors.Add(new GradientColorKey(i.color, lastValue));
                lastValue += step * i.weight;
            });
            gradient.colorKeys = colors.ToArray();
            gradient.mode = gradientMode;
            return gradient;
        }

        public List<GradientColorItem> SeparateGradient()
        {
            var colorKeys = gradient.colorKeys;
            gradientMode = gradient.mode;
            // Each weight is the gap to the next key times 100, and the last key gets the
            // remainder plus 1. Keys at 0, 0.5 and 1 give weights 50, 50 and 1.
            items = colorKeys.Select((key, index) => new GradientColorItem
            {
                color = key.color,
                weight = index < colorKeys.Length - 1
                    ? (colorKeys[index + 1].time - key.time) * 100f
                    : (1f - key.time) * 100f + 1f
            }).ToList();
            return items;
        }
    }

    [System.Serializable]
    public class GradientColorItem
    {
        private float position;
        public Color color = Color.white;

        [Range(1, 1000)] public float weight = 1;

        public float Position
        {
            get => position;
            set => position = value;
        }
    }

    [System.Serializable]
    public class GradientCustom
    {
        [SerializeField] private List<GradientColorItem> colors;
        private bool _inited;
        private float _weightSum;

        /// <summary>
        /// Positions are cumulative weight over the total, so the first colour sits above 0.
        /// Weights 1, 1, 2 give positions 0.25, 0.5 and 1.
        /// </summary>
        public void Init()
        {
            _weightSum = colors.Sum(c => c.weight);
            var acc = 0f;
            foreach (var c in colors)
            {
                acc += c.weight;
                c.Position = acc / _weightSum;
            }

            _inited = true;
        }

        public Color Evaluate(float rate)
        {
            if (_inited == false)
                Init();

            rate = Mathf.Clamp01(rate);

            // Needs at least one colour, and rates up to the first position return that colour
            // unblended.
            if (colors.Count == 1 || rate <= colors[0].Position)
                return colors[0].color;

            if (rate >= colors[colors.Count - 1].Position)
                return colors[colors.Count - 1].color;

            GradientColorItem left = null, right = null;

            // Finds the first segment whose right end reaches rate. With positions 0.25, 0.5 and
            // 1, a rate of 0.75 blends the last pair at 0.5.
            for (var i = 0; i < colors.Count - 1; i++)
                if (rate <= colors[i + 1].Position)
                {
                    left = colors[i];
                    right = colors[i + 1];
                    break;
                }

            if (left == null || right == null) return colors[colors.Count - 1].color;

            var distance = right.Position - left.Position;

            return distance <= 0f ? left.color : Color.Lerp(left.color, right.color, (rate - left.Position) / distance);
        }
    }
}
