/*
 * Places linked-pool items in a straight line from an anchor's local position, stepping by the
 * prefab's rect size plus a per-axis gap.
 */
using ZalmeNo.Game.Model;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public abstract class RectItemsLinkedListPool<T, TK>: ItemsLinkedListPool<T, TK> where T : IPoolableLinkedItem<TK>
	{
		[SerializeField]
		private RectTransform _anchor;

		[SerializeField]
		private bool _useX;
		[SerializeField]
		private bool _useY = true;

		[SerializeField]
		private bool _xLeft;
		[SerializeField]
		private bool _yDown;

		[SerializeField]
		private Vector2 _offsets;

		private Vector2 _itemSize;

		protected override void Awake()
		{
			base.Awake();
			// The size is read from the prefab once, so every slot uses the same step.
			_itemSize = itemPrefab.GetComponent<RectTransform>().rect.size;
		}

		/// <summary>
		/// For example, with an item 40 tall, a y offset of 5, index 3 and only Y in use, the
		/// result is y = 135 from the anchor, or -135 when _yDown is set. Unused axes stay at the
		/// anchor.
		/// </summary>
		protected override Vector3 GetPosItem(int index)
		{
			var pos = _anchor.localPosition;
			var posItem = new Vector2();
			if (_useX)
			{
				posItem.x = _itemSize.x * index + _offsets.x*index;
			}
			if (_useY)
			{
				posItem.y = _itemSize.y * index + _offsets.y * index;
			}

			if (_xLeft)
			{
				posItem.x = -posItem.x;
			}

			if (_yDown)
			{
				posItem.y = -posItem.y;
			}

			return pos + (Vector3) posItem;
		}

	}
}
