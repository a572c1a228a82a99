/*
 * Keeps instantiated copies of a prefab for reuse. Create adds a hidden copy, and Init or Clear
 * releases every copy into the inactive list. Reuse hands out the first copy whose IsUsed is false
 * and moves it to the active list; Release moves it back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FenneLia.Components
{
	public class ObjPool<T> where T : MonoBehaviour, IPoolable
	{
		int m_Index;

		protected List<T> m_List = new List<T>();
		protected List<T> m_ActiveList = new List<T>();
		protected List<T> m_InactiveList = new List<T>();

		protected T lastObj;
		protected Transform lastParent;

		public List<T> List
		{
			get { return m_List; }
		}

		public List<T> ActiveList
		{
			get { return m_ActiveList; }
		}

		public List<T> InactiveList
		{
			get { return m_InactiveList; }
		}

		public int CountInactive
		{
			get { return m_InactiveList.Count; }
		}

		public int CountActive
		{
			get { return m_ActiveList.Count; }
		}

		protected int Index
		{
			get { return m_Index; }

			set
			{
				// Wraps the value into range and clamps negatives to zero: with 4 items, 6 becomes
				// 2 and -1 becomes 0. An empty list throws on the modulo.
				m_Index = Mathf.Clamp(value % m_List.Count, 0, m_List.Count);
			}
		}

		public void Init()
		{
			for (int i = 0; i < m_List.Count; i++)
			{
				Release(m_List[i]);
			}
		}

		public void Create(T obj, Transform parent)
		{
			lastObj = obj;

			m_List.Add(Object.Instantiate(obj, parent));
			// The new copy starts inactive and joins the inactive list only once it is released.
			m_List[m_List.Count - 1].gameObject.SetActive(false);
		}

		public void Clear()
		{
			for (int i = 0; i < m_List.Count; i++)
			{
				Release(m_List[i]);
			}
		}

		public T Reuse(Transform parent, Vector2 position, Quaternion rotation = new Quaternion())
		{
			T element;
			element = null;

			for (int i = 0; i < m_List.Count; i++)
			{
				element = m_List[i];
				if (element.IsUsed == false)
				{
					// Default arguments mean keep the current value, so a null parent, a zero
					// position or an all-zero quaternion leave the element unchanged. The cast
					// expects a RectTransform.
					element.transform.parent = parent != null ? parent : element.transform.parent;
					((RectTransform) element.transform).anchoredPosition = position != new Vector2() ? position : ((RectTransform) element.transform).anchoredPosition;
					element.transform.rotation = rotation != new Quaternion() ? rotation : element.transform.rotation;
					element.Reused();

					m_ActiveList.Add(element);
					m_InactiveList.Remove(element);

					return element;
				}
			}
			// Null when every copy is in use.
			return null;
		}

		public T Reuse(Vector2 position, Quaternion rotation = new Quaternion())
		{
			return Reuse(null, position, rotation);
		}

		public T Reuse(Vector2 position)
		{
			return Reuse(null, position, new Quaternion());
		}

		public T Reuse()
		{
			return Reuse(null, new Vector2(), new Quaternion());
		}

		public void Release(T element)
		{
			// The Contains check keeps a copy from being listed twice when it is released again.
			if (!m_InactiveList.Contains(element))
				m_InactiveList.Add(element);
			m_ActiveList.Remove(element);
			element.Released();
		}
	}
}
