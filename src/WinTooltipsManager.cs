/*
 * Moves the currently active bet tooltips into fixed slots taken from a stored array of anchored
 * positions. InitPositions records the slots from the tooltips' own layout. UpdateTooltips picks a
 * pattern of slots 0 to 4 based on how many tooltips are active, so fewer tooltips still spread
 * across the same range.
 */
using System.Linq;
using FruitSlots._SRC;
using UnityEngine;

public class WinTooltipsManager : MonoBehaviour
{
    #region Serialize Fields

    [SerializeField]
    private TooltipController[] betTooltips;

    #endregion

    #region Private/Protected Fields

    [SerializeField]
    private Vector2[] anchoredPositions;

    #endregion

    #region Private/Protected Methods

    /// <summary>
    /// Captures each tooltip's current anchored position in betTooltips order, so slot i is where
    /// tooltip i sits.
    /// </summary>
    private void InitPositions()
    {
        anchoredPositions = new Vector2[betTooltips.Length];
        for (int i = 0; i < betTooltips.Length; i++)
        {
            anchoredPositions[i] = betTooltips[i].rectTransform.anchoredPosition;
        }
    }

    #endregion

    #region Public Methods

    public void UpdateTooltips()
    {
        // Active tooltips keep their array order, so the first active one always takes the
        // lowest-numbered slot of the chosen pattern.
        TooltipController[] tooltipControllers = betTooltips.Where(x => x.gameObject.activeSelf).ToArray();
        // For example, three active tooltips go to slots 1, 2 and 4; zero, or more than five,
        // matches no case and leaves every position unchanged.
        switch (tooltipControllers.Length)
        {
            case 1:
                SetAnchoredPosition(tooltipControllers[0], anchoredPositions[2]);
                break;
            case 2:
                SetAnchoredPosition(tooltipControllers[0], anchoredPositions[1]);
                SetAnchoredPosition(tooltipControllers[1], anchoredPositions[4]);
                break;
            case 3:
                SetAnchoredPosition(tooltipControllers[0], anchoredPositions[1]);
                SetAnchoredPosition(tooltipControllers[1], anchoredPositions[2]);
                SetAnchoredPosition(tooltipControllers[2], anchoredPositions[4]);
                break;
            case 4:
                SetAnchoredPosition(tooltipControllers[0], anchoredPositions[0]);
                SetAnchoredPosition(tooltipControllers[1], anchoredPositions[1]);
                SetAnchoredPosition(tooltipControllers[2], anchoredPositions[3]);
                SetAnchoredPosition(tooltipControllers[3], anchoredPositions[4]);
                break;
            case 5:
                SetAnchoredPosition(tooltipControllers[0], anchoredPositions[0]);
                SetAnchoredPosition(tooltipControllers[1], anchoredPositions[1]);
                SetAnchoredPosition(tooltipControllers[2], anchoredPositions[2]);
                SetAnchoredPosition(tooltipControllers[3], anchoredPositions[3]);
                SetAnchoredPosition(tooltipControllers[4], anchoredPositions[4]);
                break;
        }
    }

    private void SetAnchoredPosition(TooltipController tooltipController, Vector2 position)
    {
        tooltipController.rectTransform.anchoredPosition = position;
    }

    #endregion
}
