/*
 * Fixed-view list that binds data to item views already present under it, collected at Awake, and
 * never creates new ones. A refresh shows and fills the views in order and drops any data beyond
 * the view count.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using ZalmeNo.Base;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	/// <summary>
	/// UI компонент используемая для отображения набора однотипных элементов
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <typeparam name="TK"></typeparam>
	public abstract class ItemsList<T, TK>: MonoBehaviourLight
	where T: IPoolableItem<TK>
	{
		[SerializeField] private bool disableWithoutData;
		private T[] _itemsView = Array.Empty<T>();

		protected virtual void Awake()
		{
			_itemsView = GetFirstViewItems();
		}

		public virtual void RefreshList(System.Collections.Generic.List<TK> itemsData)
		{
			// With 4 views and 6 entries only the first 4 entries are shown, and the caller's list
			// is unchanged because Take builds a new list.
			if (itemsData.Count > _itemsView.Length)
			{
				itemsData = itemsData.Take(_itemsView.Length).ToList();
			}
			
			for (var index = 0; index < itemsData.Count; index++)
			{
				_itemsView[index].GameObject.SetActive(true);
				SetInfo(_itemsView[index], itemsData[index], index);
			}

			if (disableWithoutData)
			{
				for (int i = itemsData.Count; i < _itemsView.Length; i++)
				{
					_itemsView[i].GameObject.SetActive(false);
				}
			}
		}

		[CanBeNull]
		public T GetItemView(int index)
		{
			// Out-of-range indexes log an error and return default, which is null for reference
			// item types.
			if (index >= _itemsView.Length || index < 0)
			{
				Log.Error("Такого элемента нет");
				return default;
			}

			return _itemsView[index];
		}

		/// <summary>
		/// Returns the internal array itself rather than a copy.
		/// </summary>
		public T[] GetAllItems()
		{
			return _itemsView;
		}
		
		/// <summary>
		/// Override this to supply the views another way. The default includes components on this
		/// object and skips inactive children.
		/// </summary>
		protected virtual T[] GetFirstViewItems()
		{
			return GetComponentsInChildren<T>();
		}

		protected virtual void SetInfo(T itemView, TK itemData, int index)
		{
			itemView.SetData(itemData, index);
		}
	}
}
