/*
 * Growing pool of item views cloned from a prefab. A refresh binds entry i to pooled view i,
 * creates views when data outnumbers them and hides the surplus, so views are reused rather than
 * destroyed. Pool order is creation order, and subclasses can change how data is applied or put
 * new views first among siblings.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using ZalmeNo.Base;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public abstract class ItemsListPool<T, TK> : MonoBehaviourLight where T : IPoolableItem<TK>
	{
		[SerializeField]
		protected	GameObject itemPrefab;

		[SerializeField]
		private Transform parent;

		[SerializeField]
		private int		createObjOnStart;

		private readonly List<T>	_itemsUI = new List<T>();
		public Transform Parent => parent;
		public List<T> GetListUI => _itemsUI;

		public int CountDataToSetObj { get; protected set; }

		protected virtual bool IsCreateFirst => false;

		protected virtual void Awake()
		{
			// Prewarmed views start hidden and stay invisible until a refresh binds data to them.
			for (var i = 0; i < createObjOnStart; i++)
			{
				CreateItemUI().GameObject.SetActive(false);
			}
		}

		public virtual void RefreshList(List<TK> itemsData)
		{
			CountDataToSetObj = itemsData.Count;
			for (var index = 0; index < itemsData.Count; index++)
			{
				// The index exceeds the pool by at most one, so creating one view per missing slot
				// keeps _itemsUI[index] valid. For example, 3 views and 5 entries create views 4
				// and 5.
				if (index >= _itemsUI.Count)
				{
					CreateItemUI();
				}

				_itemsUI[index].GameObject.SetActive(true);
				SetInfo(_itemsUI[index], itemsData[index], index);
			}

			for (int i = itemsData.Count; i < _itemsUI.Count; i++)
			{
				_itemsUI[i].GameObject.SetActive(false);
			}
		}

		public T GetItemUI(int index)
		{
			if (index >= _itemsUI.Count || index < 0)
			{
				Log.Error("Такого элемента нет");
				return default;
			}

			return _itemsUI[index];
		}

		public void ResetPool()
		{
			_itemsUI.ForEach(item =>
			{
				item.GameObject.SetActive(false);
				item.GameObject.transform.SetParent(parent);
			});
		}

		public void DisablePrefab()
		{
			itemPrefab.gameObject.SetActive(false);
		}

		protected virtual void SetInfo(T itemUI, TK itemData, int index)
		{
			itemUI.SetData(itemData, index);
		}

		protected T CreateItemUI()
		{
			// Clones go under the configured parent, or under this object when none is set. Names
			// follow the pool size, so the first clone is Item_1.
			var item = Instantiate(itemPrefab, parent ? parent : transform).GetComponent<T>();

			_itemsUI.Add(item);
			item.GameObject.name = $"Item_{_itemsUI.Count}";

			// Moving the new view to sibling index 0 puts the newest view first in sibling order.
			if (IsCreateFirst)
			{
				item.GameObject.transform.SetSiblingIndex(0);
			}
			return item;
		}
	}
}
