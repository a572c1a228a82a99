/*
 * Fixed-view list that mirrors a model field by refreshing on that field's change event and once
 * at Start, and that unsubscribes on destroy.
 */
using System.Collections.Generic;
using ZalmeNo.Game.Model;

namespace ZalmeNo.Tools.Lists
{
	/// <summary>
	/// UI компонент используемая для отображения набора однотипных элементов от View
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <typeparam name="TK"></typeparam>
	public abstract class ItemsListReactive<T, TK> : ItemsList<T, TK> where T : IPoolableItem<TK>
	{
		protected abstract string Field { get; }
		
		private void Start()
		{
			// RemoveAction is given the same delegate as AddAction, so the handler can be found
			// and removed.
			Model.EventManager.AddAction(Constants.OnChanged(Field), UpdateList);
			UpdateList();
		}
		
		private void OnDestroy()
		{
			Model.EventManager.RemoveAction(Constants.OnChanged(Field), UpdateList);
		}
		
		protected virtual void UpdateList()
		{
			RefreshList(Model.GetList(Field, new List<TK>()));
		}
	}
}
