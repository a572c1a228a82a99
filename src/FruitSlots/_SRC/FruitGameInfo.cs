/*
 * Switches the fruit game's info area between an idle info panel, a round countdown, a waiting
 * panel and the logo. The switching depends on two model values and their change events. The round
 * timer shows the countdown only while at least one second remains. The game status swaps the
 * waiting panel and the logo when betting starts and when play starts. Both handlers run once at
 * Start, so the view matches the model before any change event arrives.
 */
using System.Collections.Generic;
using FruitSlots._SRC.Data;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Text;
using ZalmeNo.Base;
using SolreTec;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;

namespace FruitSlots._SRC
{
    public class FruitGameInfo : MonoBehaviourLight
    {
        [SerializeField] private GameObject _infoPanel;
        [SerializeField] private GameObject _waitPanel;

        [SerializeField] private GameObject _logo;

        [SerializeField] private TMP_Text _timer;
        [SerializeField] private LandeDex _timerContainer;

        /// <summary>
        /// The last status applied. It starts at the enum's default value, so a first status equal
        /// to that default is not applied.
        /// </summary>
        private EFruitGameStatus _lastStatus;
        
        /// <summary>
        /// Reads "StateActivatedList" from the model, falling back to an empty list.
        /// </summary>
        private List<ulong> ActivatedStates =>
            Model.GetList<ulong>("StateActivatedList", new List<ulong>());

        /// <summary>
        /// Reads "State" from the model, falling back to null.
        /// </summary>
        private PInstantFruitSlotState State =>
            Model.Get<PInstantFruitSlotState>("State", null);
        
        private void Start()
        {
            // Hidden until OnRoundTimerTimeChanged decides, just below.
            _timerContainer.gameObject.SetActive(false);
            
            Model.EventManager.AddAction("OnRoundTimerTimeChanged", OnRoundTimerTimeChanged);
            Model.EventManager.AddAction("OnGameStatusChanged", OnGameStatusChanged);
            
            OnRoundTimerTimeChanged();
            OnGameStatusChanged();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnRoundTimerTimeChanged", OnRoundTimerTimeChanged);
            Model.EventManager.RemoveAction("OnGameStatusChanged", OnGameStatusChanged);
        }

        private void OnRoundTimerTimeChanged()
        {
            int roundTimerTime = Model.GetInt("RoundTimerTime"); 
            
            // The "##" format prints nothing for 0 and prints "7" for 7 or "12" for 12, with no
            // leading zero.
            _timer.text = $"{roundTimerTime:##}";
            
            // A value of 0 or below hides the countdown and shows the info panel. A value of 1 or
            // more does the reverse.
            SetActiveTimer(roundTimerTime >= 1);
        }

        /// <summary>
        /// The countdown container and the info panel are always set to opposite states.
        /// </summary>
        void SetActiveTimer(bool active)
        {
            _timerContainer.gameObject.SetActive(active);
            _infoPanel.SetActive(!active);
        }

        void SetActivePlay(bool active)
        {
            _logo.SetActive(active);
            _waitPanel.SetActive(!active);
        }

        private void OnGameStatusChanged()
        {
            var status = Model.Get<EFruitGameStatus>("GameStatus",
                EFruitGameStatus.Unknown);

            // Repeated change events with the same status are ignored, so the panels switch only
            // on a real change.
            if (status == _lastStatus)
                return;

            SetStatus(status);
        }
        
        void SetStatus(EFruitGameStatus status)
        {
            _lastStatus = status;
            // Only Bet and PlayStart change panels. Any other status is just remembered in
            // _lastStatus.
            switch (_lastStatus)
            {
                case EFruitGameStatus.Bet:
                    SetActivePlay(false);
                    break;
                case EFruitGameStatus.PlayStart:
                    // On PlayStart the countdown is hidden along with the waiting panel, and the
                    // logo is shown.
                    SetActiveTimer(false);
                    SetActivePlay(true);
                    break;
            }
        }
    }
}
