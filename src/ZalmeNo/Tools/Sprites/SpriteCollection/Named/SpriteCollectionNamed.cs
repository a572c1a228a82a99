/*
 * Sprite set whose entries pair a sprite with a name typed in the inspector, so name lookups use
 * that stored key rather than the sprite asset's name. Index lookups clamp to the first or last
 * entry. Name lookups try the requested key, then the fallback key, and return null when neither
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ZalmeNo.Tools.Sprites.SpriteCollection.Named
{
    [CreateAssetMenu(fileName = "SpriteNameCollection", menuName = "Ax/SpriteNameCollection", order = 0)]
    public class SpriteCollectionNamed : ASpriteCollection
    {
        public List<SpriteNameData> sprites = new List<SpriteNameData>();
        public override int Count => sprites.Count;

        public override Sprite GetSprite(int index)
        {
            // With 3 entries, index -1 yields entry 0 and index 7 yields entry 2; an empty list
            // throws on either clamp.
            if (index < 0)
            {
                return sprites[0].Sprite;
            }
            if (index >= sprites.Count)
            {
                return sprites[sprites.Count - 1].Sprite;
            }

            return sprites[index].Sprite;
        }

        public override Sprite GetSprite(string spriteName, string defaultName = null)
        {
            // The null-conditional keeps a missing key from throwing, and an entry that matches
            // but holds no sprite also counts as a miss and falls through to the default name.
            var sprite = sprites.FirstOrDefault(t => t.SpriteName == spriteName)?.Sprite;
            if (sprite == null)
            {
                sprite = sprites.FirstOrDefault(t => t.SpriteName == defaultName)?.Sprite;
            }

            return sprite;
        }

        public override bool HasSprite(string spriteName)
        {
            return sprites.Any(t => t.SpriteName == spriteName);
        }
    }

    /// <summary>
    /// Serializable name and sprite pair edited in the inspector and exposed read-only to code.
    /// </summary>
    [Serializable]
    public class SpriteNameData
    {
        [SerializeField]
        private string spriteName = string.Empty;
        [SerializeField]
        private Sprite sprite;

        public string SpriteName => spriteName;

        public Sprite Sprite => sprite;
    }
}
