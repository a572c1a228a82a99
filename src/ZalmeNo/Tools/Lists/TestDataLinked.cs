/*
 * Test data record with an integer Id and a random colour chosen once at construction, so an entry
 * keeps its colour across refreshes.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	public class TestDataLinked
	{
		public int Id;
		public Color Color { get; }

		public TestDataLinked(int id)
		{
			Id = id;
			var r = Random.Range(0f,1f);
			var g = Random.Range(0f,1f);
			var b = Random.Range(0f,1f);
			Color = new Color(r, g, b);
		}

	}
}
