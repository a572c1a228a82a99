/*
 * Generic ScriptableObject holding a serialized list, exposed as the same list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public class SoDataList<T> : ScriptableObject
	{
		[SerializeField]
		private List<T> _data;

		public List<T> Data => _data;
	}
}
