/*
 * List item view for the test fixture that shows the Id as text and the colour on an image, and
 * matches data by Id so a moved entry keeps its view.
 */
using ZalmeNo.Game.Model;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Tools.Lists
{
	public class TestLinkedItem : MonoBehaviour, IPoolableLinkedItem<TestDataLinked>
	{
		[SerializeField]
		private TMP_Text _text;
		[SerializeField]
		private Image _image;

		public GameObject GameObject => gameObject;
		public TestDataLinked Data { get; set; }
		public IMoveableModule Moveable { get; set; }

		public bool Linked { get; set; }

		private void Awake()
		{
			// The pool calls MoveTo on this module, so the GameObject needs a component that
			// implements it.
			Moveable = GetComponent<IMoveableModule>();
		}

		public void SetData(TestDataLinked data, int index)
		{
			_text.text = data.Id.ToString();
			_image.color = data.Color;
		} 
		
		public bool EqualsItem(TestDataLinked data)
		{
			return data.Id == Data.Id;
		}
	}
}
