/*
 * Base for items used by the linked pool. It holds the bound data and the link flag, and it finds
 * its movement module lazily on the same GameObject unless one is assigned.
 */
using ZalmeNo.Base;
using ZalmeNo.Game.Model;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public abstract class ASimplePoolableLinkedItem<T>: MonoBehaviourExt, IPoolableLinkedItem<T>
	{
		private IMoveableModule _moveable;
		public IMoveableModule Moveable
		{
			get => _moveable ?? (_moveable = GetComponent<IMoveableModule>());
			set => _moveable = value;
		}

		public T Data { get; set; }
		public bool Linked { get; set; }
		public GameObject GameObject => gameObject;
		
		public abstract void SetData(T data, int index);
		public abstract bool EqualsItem(T data);
	}
}
