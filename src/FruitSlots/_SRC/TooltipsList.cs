/*
 * Holds the tooltip controllers and a set of anchor points. RefreshList packs the active tooltips
 * onto consecutive anchors in list order, and GetTooltip looks a tooltip up by a one-based player
 * index.
 */
using UnityEngine;

namespace FruitSlots._SRC
{
    public class TooltipsList : MonoBehaviour
    {
        [SerializeField] private Transform[]? _anchors = null!;
        [SerializeField] private TooltipController[] _tooltipControllers = null!;

        public void RefreshList()
        {
            var pos = 0;
            for (int i = 0; i < _tooltipControllers.Length; i++)
            {
                if (_tooltipControllers[i].gameObject.activeSelf)
                {
                    // Inactive tooltips are skipped, so the active ones fill anchors without gaps;
                    // for example, with the first and third tooltips active, they sit on anchors 0
                    // and 1.
                    _tooltipControllers[i].transform.position = _anchors![pos].position;
                    pos += 1;
                }
            }
        }

        public TooltipController GetTooltip(int index)
        {
            // Player index 1 maps to the first controller.
            return _tooltipControllers[index - 1];
        }
    }
}
