/*
 * Pool list that mirrors a model field: at Start it subscribes to the field's change event and
 * fills once, and on destroy it unsubscribes.
 */
using System.Collections.Generic;
using ZalmeNo.Game.Model;

namespace ZalmeNo.Tools.Lists
{
	/// <summary>
	/// UI компонент используемая для отображения набора однотипных элементов
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <typeparam name="TK"></typeparam>
	public abstract class ItemsListPoolReactive<T, TK> : ItemsListPool<T, TK> where T : IPoolableItem<TK>
	{
		protected virtual void Start()
		{
			Model.EventManager.AddAction(Constants.OnChanged(Field), UpdateList);
			UpdateList();
		}

		protected virtual void OnDestroy()
		{
			Model.EventManager.RemoveAction(Constants.OnChanged(Field), UpdateList);
		}

		protected abstract string Field { get; }
		
		protected virtual void UpdateList()
		{
			// Override this to filter or reshape the field's items before they reach the refresh.
			RefreshList(Model.GetList(Field, new List<TK>()));
		}
	}
}
