/*
 * A serialized sprite list, edited as an asset, that is looked up by position or by each sprite's
 * own object name. Index lookups clamp out-of-range values to the first or last entry. Name
 * lookups take the first match, then the first match for the fallback name, and otherwise return
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ZalmeNo.Tools.Sprites.SpriteCollection
{
    [CreateAssetMenu(fileName = "SpriteCollection", menuName = "Ax/SpriteCollection", order = 0)]
    public class SpriteCollectionSimple : ASpriteCollection
    {
        [SerializeField]
        private List<Sprite> sprites = new List<Sprite>();

        public override int Count => sprites.Count;

        public override Sprite GetSprite(int index)
        {
            // The list must hold at least one sprite, because both clamps index into it. For
            // example, with 5 sprites an index of -3 gives sprites[0] and an index of 9 gives
            // sprites[4].
            if (index < 0)
            {
                return sprites[0];
            }
            if (index >= sprites.Count)
            {
                return sprites[sprites.Count - 1];
            }

            return sprites[index];
        }

        public override Sprite GetSprite(string spriteName, string defaultName = null)
        {
            var sprite = sprites.FirstOrDefault(t => t.name == spriteName);
            if (sprite == null)
            {
                sprite = sprites.FirstOrDefault(t => t.name == defaultName);
            }

            return sprite;
        }

        public override bool HasSprite(string spriteName)
        {
            return sprites.Any(t => t.name == spriteName);
        }

        /// <summary>
        /// Returns the serialized list itself, so callers that change it change the asset's
        /// contents.
        /// </summary>
        public List<Sprite> GetCollection()
        {
            return sprites;
        }
    }
}
