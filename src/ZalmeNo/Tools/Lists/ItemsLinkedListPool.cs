/*
 * Pooled list that keeps each data entry on the view it already had, matched by EqualsItem, so
 * reordering moves existing views instead of rebinding them by slot. Unmatched entries reuse an
 * inactive view or create one; every bound view moves to its slot position, is filled and is
 * shown, and views left unlinked are reset and hidden.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.MemPool;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public abstract class ItemsLinkedListPool<T, TK>: ItemsListPool<T, TK> where T : IPoolableLinkedItem<TK>
	{
		protected abstract Vector3 GetPosItem(int index);

		public override void RefreshList(List<TK> itemsData)
		{
			CountDataToSetObj = itemsData.Count;

			// Only views shown before this pass can be matched, because the snapshot is taken
			// before any view is activated.
			var uiActive = GetListUI.Where(l => l.GameObject.activeSelf).ToList();
			// Clearing every flag first lets the final pass hide exactly the views that were not
			// bound this time.
			GetListUI.ForEach(l => l.Linked = false);

			for (var index = 0; index < itemsData.Count; index++)
			{
				var item = uiActive.FirstOrDefault(item => !item.Linked && item.EqualsItem(itemsData[index]));
				var create = false;
				// A revived or new view jumps straight to its slot, while a matched view animates
				// from where it is. For example, swapping the data in slots 2 and 5 makes both
				// views slide.
				if (item == null)
				{
					T itemOld = GetListUI.FirstOrDefault(ui => !ui.GameObject.activeSelf);
					item = itemOld != null ? itemOld : CreateItemUI();
					create = true;
				}
				item.Data = itemsData[index];
				item.Linked = true;
				item.Moveable.MoveTo(GetPosItem(index), create, index);
				SetInfo(item, itemsData[index], index);
				SetActiveObject(item, true);
			}

			GetListUI.ForEach((item) => //выключает те что не задействованны 
			{
				if (!item.Linked)
				{
					item.Data= GetDefaultNullData();
					SetActiveObject(item, false);
				}
			});
		}

		/// <summary>
		/// This value is stored into hidden views' Data; override it to supply a placeholder.
		/// </summary>
		protected virtual TK GetDefaultNullData()
		{
			return default;
		}
		
		protected virtual void SetActiveObject(T obj, bool active)
		{
			obj.GameObject.SetActive(active);
		}
	}
}
