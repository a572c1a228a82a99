/*
 * Test fixture that drives the linked rect pool with ten entries. Its private actions swap two
 * entries, shuffle all of them, add one with an unused Id, or remove a random one, and each action
 * refreshes the list so the animated relinking can be watched.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public class TestItemsLinkedListPool : RectItemsLinkedListPool<TestLinkedItem, TestDataLinked>
	{
		private		List<TestDataLinked>	_data = new List<TestDataLinked>();
		
		private void Reinit()
		{
			_data = new List<TestDataLinked>()
			{
				new TestDataLinked(0),
				new TestDataLinked(1),
				new TestDataLinked(2),
				new TestDataLinked(3),
				new TestDataLinked(4),
				new TestDataLinked(5),
				new TestDataLinked(6),
				new TestDataLinked(7),
				new TestDataLinked(8),
				new TestDataLinked(9),
			};
		}

		private void RefreshThis()
		{
			RefreshList(_data);
		}

		private void ReplaceTwo()
		{
			if (_data.Count < 2)
			{
				return;
			}
			var randIndex0 = Random.Range(0, _data.Count);
			int randIndex1;
			// Redraws until the second index differs; the guard for fewer than two entries is what
			// lets this loop end.
			do
			{
				randIndex1 = Random.Range(0, _data.Count);
			} while (randIndex0 == randIndex1);

			(_data[randIndex0], _data[randIndex1]) = (_data[randIndex1], _data[randIndex0]);
			RefreshThis();
		}

		private void ReplaceRandomAll()
		{
			// Shuffles by sorting on a random key per element; elements with equal keys keep their
			// relative order.
			_data = _data.OrderBy(r => Random.Range(0, 100000)).ToList();
			RefreshThis();
		}

		private void AddItem()
		{
			int randomData;
			// Draws Ids until one is unused, because views are matched by Id and a repeated Id
			// would bind two entries to one view.
			do
			{
				randomData = Random.Range(0, 10000);
			} while (_data.Any(d => d.Id == randomData));
			_data.Add(new TestDataLinked(randomData));
			RefreshThis();
		}

		private void RemoveItem()
		{
			if (_data.Count == 0)
			{
				return;
			}
			_data.RemoveAt(Random.Range(0, _data.Count));
			RefreshThis();
		}
	}
}
