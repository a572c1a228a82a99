/*
 * Base for views that follow the bound PPilotState. Every update reaches ApplyState, but the
 * Set*Status hooks fire only when GameState changes to a non-zero value. Bet calls SetBetStatus,
 * Play calls SetPlayStatus, and Win calls SetLoseStatus. With _hardSetPlayAfterBet set, the Play
 * hook fires early near the end of the bet phase, and the later real Play change then skips it.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Other;
using System;
using UnityEngine;

namespace RocketGame.UI.State
{
    public abstract class ARocketStateBehaviour : MonoBehaviourExtBind
    {
        [SerializeField] private bool _hardSetPlayAfterBet;
        [SerializeField] private float _hardSetPlayAfterBetTimeRate = 0.99f;

        private PEventGameState _status;
        private PPilotState _stateCurrent;
        private ZalmeNo.Path.CPath _pathBetToPlay;
        private bool _isPlaying;

        protected abstract void SetBetStatus();
        protected abstract void SetPlayStatus();
        protected abstract void SetLoseStatus();
        protected PPilotState StateCurrent => _stateCurrent;

        protected virtual void ApplyState(PPilotState state)
        {
        }

        protected virtual void PreApplyStatus(PEventGameState gameStatus)
        {
        }

        [Model.Bind]
        protected void OnStateChanged(PPilotState state)
        {
            _stateCurrent = state;
            
            ApplyState(state);
            if (_status == state.GameState || state.GameState == 0)
            {
                return;
            }

            _status = state.GameState;
            PreApplyStatus(state.GameState);
            // Any status change cancels a pending early Play.
            _pathBetToPlay?.Clear();
            if (state.GameState != PEventGameState.Play)
            {
                _isPlaying = false;
            }
            
            
            switch (state.GameState)
            {
                case PEventGameState.Bet:
                    SetBetStatus();
                    if (_hardSetPlayAfterBet)
                    {
                        // Waits a share of the remaining bet time, so 10000 ms at rate 0.99 waits
                        // 9.9 s.
                        _pathBetToPlay =
                            CreateNewPath()
                                .Wait((state.EndTime - state.CurrentTime) / 1000.0f * _hardSetPlayAfterBetTimeRate)
                                .Action(() =>
                                {
                                    _isPlaying = true;
                                    SetPlayStatus();
                                });
                    }

                    break;
                case PEventGameState.Play:
                    // Skips the hook if the early switch has already run it.
                    if (!_isPlaying)
                    {
                        SetPlayStatus();
                        return;
                    }

                    break;
                case PEventGameState.Win:
                    SetLoseStatus();
                    break;
                default:
                    // _status is already stored by this point, so an unknown value is logged once
                    // and not again while it stays the same.
                    Log.Error("Error: ArgumentOutOfRangeException = " + _status);
                    break;
            }
        }
    }
}
