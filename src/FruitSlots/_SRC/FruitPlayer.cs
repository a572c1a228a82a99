/*
 * Shows one player's balance, total bet and error popup, driven by model events whose keys include
 * this player's Index. Bind subscribes the handlers and then pulls the current values once; Unbind
 * removes the same handlers. A balance increase counts up from the shown value through a Path
 * sequence, while a decrease or a hard update is shown at once. _currentBalance holds what is on
 * screen and _targetBalance the last model balance a count-up was started for, and ChangeBalance
 * compares the two to avoid restarting a count-up that is already running.
 */
namespace FruitSlots._SRC
{
    using SolreTec;
    using SolreTec.Common.Tools.Indexing;
    using ZalmeNo;
    using ZalmeNo.Model;
    using ZalmeNo.Path;
    using static ZalmeNo.Settings;
    using ZalmeNo.Tools;
    using ZalmeNo.Tools.Anims.VFX;
    using TMPro;
    using UnityEngine;

    public class FruitPlayer : AIndexedBinder
    {
        [SerializeField] private TMP_Text                idText;
        [SerializeField] private FSM_PlayerFruit.DigitalText _balance;
        [SerializeField] private TMP_Text                _balanceReal;
        [SerializeField] private float                   _timeUpdateBalance = 0.5f;
        [SerializeField] private LandeDex                  _errorPopup;
        [SerializeField] private TMP_Text                _tError;
        [SerializeField] private FSM_PlayerFruit.DigitalText _tTotalBet;

        #region Bind/Unbind

        protected override void Bind()
        {
            // The label shows the raw player index.
            this.idText.text = Index.ToString();

            this.Model.EventManager.AddAction(CommonUtils.Event(this.Index, "BalanceChanged"), this.ChangeBalance);
            this.Model.EventManager.AddAction(CommonUtils.Event(this.Index, "UpdateBalanceHard"), this.OnUpdateBalanceHard);
            this.Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(this.Index, "Error")), this.OnErrorChanged);
            this.Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(this.Index, "ErrorVisible")), this.OnErrorVisibleChanged);

            this.Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(this.Index, "TotalBetCount")), this.OnTotalBetCountChanged);

            // This subscription is on the global settings model, not on this.Model, so a format
            // change elsewhere re-renders this player's text.
            ZalmeNo.Settings.Model.EventManager.AddAction(Constants.OnChanged("ValueFormat"), OnValueFormatChanged);

            // Pulls the current state once so the display matches the model before any event
            // arrives; the error text is not pulled here and only updates on the next Error
            // change.
            this.ChangeBalance();
            this.OnErrorVisibleChanged();
            this.OnTotalBetCountChanged();
        }

        protected override void Unbind()
        {
            this.Model.EventManager.RemoveAction(CommonUtils.Event(this.Index, "BalanceChanged"), this.ChangeBalance);
            this.Model.EventManager.RemoveAction(CommonUtils.Event(this.Index, "UpdateBalanceHard"), this.OnUpdateBalanceHard);
            this.Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(this.Index, "Error")), this.OnErrorChanged);
            this.Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(this.Index, "ErrorVisible")), this.OnErrorVisibleChanged);

            this.Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(this.Index, "TotalBetCount")), this.OnTotalBetCountChanged);

            ZalmeNo.Settings.Model.EventManager.RemoveAction(Constants.OnChanged("ValueFormat"), OnValueFormatChanged);
        }

        #endregion

        #region Methods

        private void ChangeBalance()
        {
            // A missing balance field reads as 0.
            var realBalance = this.Model.Get($"P{this.Index}Balance", 0L);

            // While the lock flag is set the call returns before _targetBalance changes, so a
            // later BalanceChanged event still sees the new value as different.
            var updateBalanceLock = this.Model.GetBool($"P{this.Index}UpdateBalanceLock");
            if (updateBalanceLock)
                return;

            // This target was already handled, so nothing restarts; the display only snaps to it
            // when it differs and no sequence is playing.
            if (realBalance == this._targetBalance)
            {
                if (this._currentBalance != realBalance)
                {
                    if (!Path.IsPlaying)
                    {
                        this.SetBalance(realBalance);
                    }
                }

                return;
            }

            this._targetBalance = realBalance;

            // A drop is shown at once, with no count-down, and Path gets a new empty sequence.
            if (realBalance < this._currentBalance)
            {
                this.SetBalance(realBalance);
                Path = CPath.Create();
                return;
            }

            // Captured once so the easing callback interpolates from the value at the start, not
            // from _currentBalance as it changes.
            var startBalance = this._currentBalance;

            // The duration is the difference divided by 3, clamped to _timeUpdateBalance. With the
            // default 0.5, a rise of 1 takes about 0.33 s and any rise of 1.5 or more takes 0.5 s.
            var timeToUpdateBalance = Mathf.Clamp(
                Mathf.Abs(realBalance - this._currentBalance) / 3f,
                0f,
                this._timeUpdateBalance
            );

            // After a 0.15 s wait, t runs from 0 to 1 and each step shows the lerped value
            // truncated to long. Lerp works in float, which can lose precision on large balances,
            // so the final action sets the exact value.
            this.Path = EasingPath.EasingLinear(
                    CPath.Create().Wait(0.15f),
                    timeToUpdateBalance,
                    0f,
                    1,
                    t => { this.SetBalance((long) Mathf.Lerp(startBalance, realBalance, t)); }
                )
                .Action(() => { this.SetBalance(realBalance); });
        }

        /// <summary>
        /// Skips the lock check and the count-up: target and display both jump to the model
        /// balance.
        /// </summary>
        private void OnUpdateBalanceHard()
        {
            var realBalance = this.Model.Get($"P{this.Index}Balance", 0L);

            this._targetBalance = realBalance;
            this.SetBalance(realBalance);
            this.Path = CPath.Create();
        }

        private void OnErrorVisibleChanged()
        {
            var visible = this.Model.GetBool(CommonUtils.Field(this.Index, "ErrorVisible"));
            if (visible)
                this._errorPopup.Play();
            else
                this._errorPopup.Stop();
        }

        /// <summary>
        /// The text shows the model's error string with every "PILOT" replaced by "ROCKET".
        /// </summary>
        private void OnErrorChanged() =>
            this._tError.text = this.Model.GetString(CommonUtils.Field(this.Index, "Error")).Replace("PILOT", "ROCKET");

        /// <summary>
        /// The value currently on screen; SetBalance keeps it at zero or above.
        /// </summary>
        private long _currentBalance;

        private void SetBalance(long value)
        {
            if (value < 0) value = 0;
            this._currentBalance = value;
            // Shows the balance divided by BetCost (default 1) with integer division, so 250 with
            // BetCost 100 displays as 2.
            this._balance.SetText($"{_currentBalance / Model.GetInt("BetCost", 1): 0}");
            
            // The second label shows the full value through the shared value formatter.
            this._balanceReal.text = GameUtils.FormatValue(_currentBalance);
        }
        
        void OnValueFormatChanged()
        {
            // Re-renders only when no sequence is playing; a running count-up applies the new
            // format on its next SetBalance.
            if (Path == null || !Path.IsPlaying)
                SetBalance(_currentBalance);
        }

        private void OnTotalBetCountChanged()
        {
            var totalBet = this.Model.GetInt(
                CommonUtils.Field(this.Index, "TotalBetCount")
            );
            
            // The "##0" format always shows at least one digit and adds no group separators.
            this._tTotalBet.SetText($"{totalBet:##0}");
        }

        #endregion

        /// <summary>
        /// Starts at -1 so the first ChangeBalance, called from Bind, does not match; a positive
        /// balance then counts up from 0.
        /// </summary>
        private long             _targetBalance = -1;
        private Data.EFruitPlayerStatus _currentState;
    }
}
