/*
 * Generic ScriptableObject holding a serialized array, exposed as the same array.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public class SoDataArray<T> : ScriptableObject
	{
		[SerializeField]
		private T[] _data;

		public T[] Data => _data;
	}
}
