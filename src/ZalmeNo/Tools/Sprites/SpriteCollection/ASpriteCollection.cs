/*
 * Abstract ScriptableObject contract for sprite sets that can be read by index or by name, with an
 * optional fallback name for when the requested one is absent.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Sprites.SpriteCollection
{
	public abstract class ASpriteCollection : ScriptableObject
	{
		public abstract int   Count { get; }

		public abstract Sprite GetSprite(int index);

		public abstract Sprite GetSprite(string spriteName, string defaultName = null);

		public abstract bool HasSprite(string spriteName);
	}
}
