/*
 * Moves a RectTransform to a target local position, either at once or by an eased tween of the
 * inspector-set duration that drives Vector3.Lerp from the start point with the eased 0 to 1
 * value.
 */
using ZalmeNo.Base;
using ZalmeNo.Game.Model;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
	[RequireComponent(typeof(RectTransform))]
	public class RectMoveableComponent : MonoBehaviourLight, IMoveableModule
	{
		[SerializeField]
		private EEasingType _easingMove;
		[SerializeField]
		private float _timeAnim;

		[SerializeField]
		private RectTransform _rectMoveable;

		public RectTransform RectTr
		{
			get
			{
				if (_rectMoveable == null)
				{
					_rectMoveable = GetComponent<RectTransform>();
				}

				return _rectMoveable;
			}
		}

		public void MoveTo(Vector3 pos, bool hard, int index)
		{
			Path = null;
			if (hard)
			{
				RectTr.localPosition = pos;
				return;
			}

			// The start point is captured once per call, so a new call starts from wherever the
			// rect currently is.
			var posCurrent = RectTr.localPosition;
			Path = CPath.Create();
			EasingTools.GetEasingFunc(_easingMove)(
				Path,
				_timeAnim, 0, 1,
				(f) =>
				{
					RectTr.localPosition = Vector3.Lerp(posCurrent, pos, f);
				});
		}

	}
}
