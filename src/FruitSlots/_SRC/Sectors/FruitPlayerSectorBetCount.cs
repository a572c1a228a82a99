/*
 * Shows how many bets one player has placed on one fruit type. It reads the PlayerBets dictionary
 * on bind and whenever that field changes, then updates the two-digit text. The pulse animation
 * plays only when the count for this fruit differs from the last recorded value.
 */
using System.Collections.Generic;
using SolreTec;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;
using TMPro;
using SolreTec.Common.Tools.Indexing;

namespace FruitSlots._SRC.Sectors
{
    public class FruitPlayerSectorBetCount : AIndexedBinder
    {
        [SerializeField] private EFruitsType _fruitsType;

        [SerializeField] private LandeDex _changeValueAnim;

        [SerializeField] private TMP_Text _valueText;

        /// <summary>
        /// Starts at -1, so the first count that is present, even 0, differs and is shown with the
        /// animation.
        /// </summary>
        private int _currentBets = -1;

        protected override void Bind()
        {
            base.Bind();
            Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(Index, "PlayerBets")), OnPlayerBetsChanged);
            OnPlayerBetsChanged();
        }

        protected override void Unbind()
        {
            base.Unbind();
            Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(Index, "PlayerBets")), OnPlayerBetsChanged);
        }

        private void OnPlayerBetsChanged()
        {
            var playerBets = Model.Get(CommonUtils.Field(Index, "PlayerBets"), new Dictionary<EFruitsType, int>());
            // An absent key sets the display to 0 without animation, even when 0 is already shown.
            if (playerBets.TryGetValue(_fruitsType, out var betCount))
            {
                if (_currentBets != betCount)
                {
                    SetNewValue(betCount, true);
                }
            }
            else
            {
                SetNewValue(0, false);
            }
        }

        private void SetNewValue(int newValue, bool playAnim)
        {
            if (playAnim)
            {
                _changeValueAnim.Play();
            }

            _currentBets = newValue;
            // Pads to at least two digits: 7 shows as 07, and 123 stays 123.
            _valueText.text = string.Format("{0:00}", newValue);
        }
    }
}
