/*
 * Drives one player's seat on screen from model fields keyed by the player's index: balance, bet,
 * error text, event popups and the win sequence. The index starts at -1 and is set by
 * PlayerDeviceUpdate, which removes the subscriptions for the old index and makes new ones in
 * Bind. Status changes from the model go through OnPlayerStatusChanged into SetState, which passes
 * the state to every IPlayerStateSubscriber child and then to the timer skin. While a jackpot is
 * shown, incoming statuses are held back and applied when it ends. A win runs a timed path that
 * counts the balance up from the last shown value to the new one.
 */
using System.Collections.Generic;
using System.Linq;
using RocketGame.Game;
using RocketGame.Tools;
using RocketGame.UI.State;
using SolreTec;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.GameEvent;
using SolreTec.Common.GameComponents.GameEvent.Popup;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Text;
using ZalmeNo.Utils;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using RocketGame.UI;
using ZalmeNo.Games.Common.Tools;
using static ZalmeNo.Settings;
using UnityEngine;
using TMPro;
using static SolreTec.CommonUtils;

namespace RocketGame.UI.Players
{
    public class RocketPlayer : ARocketStateBehaviour, IPlayerDeviceSubscriber
    {
        /// <summary>
        /// -1 means no device has been assigned yet; PlayerDeviceUpdate replaces it and rebinds.
        /// </summary>
        public int Index { get; private set; } = -1;

        [SerializeField]
        private RocketPlayerTimer timer;

        [SerializeField]
        private RocketPlayerInputAnim inputAnim;

        [SerializeField]
        private PlayerPopupController popups;

        [SerializeField]
        private Animator winAnimRings;

        [SerializeField]
        private TMP_Text tError;

        [SerializeField]
        private TMP_Text tBet;

        [SerializeField]
        private TMP_Text tKf;

        [SerializeField]
        private TMP_Text tWin;

        [SerializeField]
        private GameObject goError;

        [SerializeField]
        private TextMPCacheSetter tBalance;

        [SerializeField]
        private RocketTextAnimCounterMP tBalanceAnim;

        [SerializeField]
        private WinSumEffectAnim winSumEffectAnim;

        [SerializeField]
        private RocketPlayerBorders _playerBorders;

        [SerializeField]
        private LandeDex _animBalanceBack;

        [SerializeField]
        private LandeDex _animBetBack;
        /// <summary>
        /// _balance always holds the latest model balance. _balanceDisplayed stops following it
        /// while the win animation blocks the balance text, and it is the start value of the win
        /// counter.
        /// </summary>
        private long _balance;
        private long _balanceDisplayed;
        private bool _disconnected;
        /// <summary>
        /// The last state pushed to subscribers; SetState compares against it to skip repeats.
        /// </summary>
        private EPilotPlayerStateType _pilotStatus;

        /// <summary>
        /// While a shown jackpot sets _isCachingStatus, the newest status from the model is parked
        /// here and applied when the jackpot hides.
        /// </summary>
        private EPilotPlayerStateType _cacheStatus;
        private bool _isCachingStatus;

        private List<IPlayerStateSubscriber> _playerStateSubscribers;

        /// <summary>
        /// These properties read the model on every access and return 0 or null when the field is
        /// absent, so they follow the current index.
        /// </summary>
        private long Balance { get { return Model.GetLong(Field(Index, "Balance"), 0); } }

        private int Bet { get { return Model.GetInt(Field(Index, "Bet"),0); } }

        private PPilotBet PilotBet { get { return Model.Get<PPilotBet>(Field(Index, "PilotBet"), null); } }

        private string Currency { get { return Model.GetString(Field(Index, "Currency"), null); } }

        /// <summary>
        /// The win sum effect is optional; when no component is assigned, the plain win text stays
        /// visible.
        /// </summary>
        private bool WinEffect { get { return winSumEffectAnim != null; } }

        [ZalmeNo.Base.OnAwake]
        private void AwakeThis()
        {
            // Collected once, including inactive children, so SetState also reaches panels that
            // are hidden now; children added later are not notified.
            _playerStateSubscribers = GetComponentsInChildren<IPlayerStateSubscriber>(true).ToList();

            // Syncs the error object and the status display with the model at whatever Index holds
            // now, which is -1 before a device arrives.
            OnErrorVisibleChanged(false);
            OnPlayerStatusChanged();
        }

        [OnStart]
        protected void _StartThis()
        {
            // Fills the bet and balance texts once at start; later updates arrive through the
            // subscriptions made in Bind.
            OnBetChanged();
            OnBalanceChanged();
        }

        /// <summary>
        /// Reformats the balance and refreshes the BetIndex field so both pick up a new number
        /// format.
        /// </summary>
        [Bind("OnFormatRefresh")]
        protected void OnFormatRefresh()
        {
            OnBalanceChanged();
            Model.Refresh(Field(Index, "BetIndex"));
        }

        [Bind]
        protected void OnPilotEvent(PPilotEvent ev) {
            PilotEvent(ev);
        }

        public void OnPlayerStatusChanged()
        {
            var newStatus = Model.Get<EPilotPlayerStateType>(Field(Index, "Status"), EPilotPlayerStateType.Empty);

            // During a jackpot the status is only remembered; the last one to arrive is the one
            // OnJackpotShowChanged applies when the jackpot hides.
            if (_isCachingStatus)
            {
                _cacheStatus = newStatus;
                return;
            }

            switch (newStatus) {
                // Ready is forced with hard so the subscribers and the timer are reset even if the
                // seat already shows Ready.
                case EPilotPlayerStateType.Ready:
                    SetState(newStatus, true);
                    break;
                case EPilotPlayerStateType.Win:
                    // The animation starts only when entering Win, so a repeated Win status does
                    // not restart it; ShowWinAnim sets the Win state itself.
                    if (_pilotStatus != EPilotPlayerStateType.Win)
                    {
                        ShowWinAnim();
                    }
                    break;
                default:
                    SetState(newStatus);
                    break;
            }
        }

        public void ShowWinAnim()
        {
            PPilotBet pilotBet = PilotBet;

            // Without a bet marked Win there is nothing to show, so the seat falls back to Ready
            // and the mismatch is logged.
            if (pilotBet == null || pilotBet.Status != PPilotBetStatus.Win) {
                SetState(EPilotPlayerStateType.Ready);
                Log.Error($"Player {Index} win event fail. NULL={pilotBet == null}, Status={pilotBet?.Status}");
                return;
            }
            
            Model.EventManager.Invoke("OnSoundManagerPlay", "you_win");
            SetState(EPilotPlayerStateType.Win);
            // Blocking keeps _balanceDisplayed at the pre-win value while the new balance arrives,
            // so the counter below can run from the old value to the new one.
            tBalance.BlockSetText = true;
            tKf.text = Text.Get("app.values.format.kf", (long)pilotBet.Kf);
            tWin.text = GameUtils.GetFormattedValueString((long)pilotBet.Win, Currency);

            // The config derives the counter duration from the win amount; it also sets the color
            // and scale timing and the final wait below.
            var timeTextAnim = RocketCfg.GetTimeCounterFromValue(pilotBet.Win);

            Path = CPath.Create();

            // The effect shows the same text after its own 1 s delay, and the plain win text stays
            // hidden while it runs.
            if (WinEffect)
            {
                tWin.enabled = false;
                winSumEffectAnim.Play(tWin.text, 1f);
            }

            // Timeline from here: the rings appear at 0.25 s, the status moves to WinInfo at 1.25
            // s, the balance counter starts at 2.75 s, and the rings hide at 2.75 s plus the
            // counter time.
            Path.Wait(0.25f)
                .Action(() =>
                {
                     winAnimRings.SetBool("Show", true);
                })
                .Wait(1f)
                .Action(() =>
                {
                    // WinInfo is written to the model rather than set directly, so it goes through
                    // the same Status change path as any other status.
                    Model.Set(Field(Index, "Status"), EPilotPlayerStateType.WinInfo);
                })
                .Wait(1.5f).Action(() =>
                {
                    tBalanceAnim.SetHardText(_balanceDisplayed); 
                    tBalanceAnim.SetTextAnim(timeTextAnim, _balance, Currency);
                    _animBalanceBack.Play();
                    tBalanceAnim.ColorAnim(timeTextAnim);
                    // Scaling splits the counter time 20/20/60; for a 5 s counter that is 1 s, 1 s
                    // and 3 s.
                    tBalanceAnim.ScaleAnim(timeTextAnim * 0.2f, timeTextAnim * 0.2f, timeTextAnim * 0.6f);
                })
                .Wait(timeTextAnim).Action(() =>
                {
                    // Once the counter ends, the text is unblocked and the displayed balance
                    // catches up, so the next win starts from the current balance.
                    winAnimRings.SetBool("Show", false);
                    tBalance.BlockSetText = false;
                    _balanceDisplayed = _balance;
                });
        }

        public void SetBorderSettings(int playerAll, int indexThis)
        {
            _playerBorders.SetBorderSettings(playerAll, indexThis);
        }

        protected virtual void Bind()
        {
            // Every key includes Index, so Bind must run after Index is set and UnBind before it
            // changes; otherwise the handlers stay attached to the old seat's fields.
            Model.EventManager.AddAction(Constants.OnChanged(Field(Index, "Status")), OnPlayerStatusChanged);
            Model.EventManager.AddAction(Constants.OnChanged(Field(Index, "PilotBet")), OnPilotBetChanged);
            Model.EventManager.AddAction(Constants.OnChanged(Field(Index, "Balance")), OnBalanceChanged);
            Model.EventManager.AddAction(Constants.OnChanged(Field(Index, "Bet")), OnBetChanged);
            Model.EventManager.AddAction<bool>(Constants.OnChanged(Field(Index, "JackpotShow")), OnJackpotShowChanged);
            Model.EventManager.AddAction<string>(Constants.OnChanged(Field(Index, "Error")), OnErrorChanged);
            Model.EventManager.AddAction<bool>(Constants.OnChanged(Field(Index, "ErrorVisible")), OnErrorVisibleChanged);
            Model.EventManager.AddAction(Field(Index, "OnBetAnim"), OnBetAnim);
            Model.EventManager.AddAction<ECustomInputCode, bool>(CommonUtils.Event(Index, "DeviceBtn"), OnDeviceEvent);
        }

        [ZalmeNo.Base.OnDestroy]
        protected virtual void UnBind()
        {
            // Mirrors Bind entry for entry; a subscription added to one must also be added to the
            // other.
            Model.EventManager.RemoveAction(Constants.OnChanged(Field(Index, "Status")), OnPlayerStatusChanged);
            Model.EventManager.RemoveAction(Constants.OnChanged(Field(Index, "PilotBet")), OnPilotBetChanged);
            Model.EventManager.RemoveAction(Constants.OnChanged(Field(Index, "Balance")), OnBalanceChanged);
            Model.EventManager.RemoveAction(Constants.OnChanged(Field(Index, "Bet")), OnBetChanged);
            Model.EventManager.RemoveAction<bool>(Constants.OnChanged(Field(Index, "JackpotShow")), OnJackpotShowChanged);
            Model.EventManager.RemoveAction<string>(Constants.OnChanged(Field(Index, "Error")), OnErrorChanged);
            Model.EventManager.RemoveAction<bool>(Constants.OnChanged(Field(Index, "ErrorVisible")), OnErrorVisibleChanged);
            Model.EventManager.RemoveAction(Field(Index, "OnBetAnim"), OnBetAnim);
            Model.EventManager.RemoveAction<ECustomInputCode, bool>(CommonUtils.Event(Index, "DeviceBtn"), OnDeviceEvent);
        }

        protected override void SetBetStatus()
        {
        }

        protected override void SetPlayStatus()
        {
        }

        protected override void SetLoseStatus()
        {
        }

        protected void OnDeviceEvent(ECustomInputCode code, bool down)
        {
            // Every device button event, press or release, plays the input animation; the code and
            // the down flag are not otherwise used.
            ClickEvent(code);
        }

        protected void OnBalanceChanged()
        {
            long balance = Balance;
            _balance = balance;

            // While the win animation blocks the text, only _balance follows the model, and
            // _balanceDisplayed keeps the counter's start value.
            if (!tBalance.BlockSetText)
            {
                _balanceDisplayed = balance;
            }

            tBalance.SetText(GameUtils.GetFormattedValueString(balance, Currency));
            // A balance of zero or below is drawn at 80% opacity.
            tBalance.SetColor(balance > 0 ? Color.white : StaticUtils.SetA(Color.white, 0.8f));
        }

        protected void OnErrorChanged(string text)
        {
            // Replaces every occurrence of PILOT in the error text with ROCKET before showing it.
            tError.text = text.Replace("PILOT","ROCKET");
        }

        protected void OnErrorVisibleChanged(bool errorVisible)
        {
            // The argument is not used; visibility is read from the model key P{Index}ErrorVisible
            // and defaults to hidden.
            goError.SetActive(Model.GetBool($"P{Index}ErrorVisible", false));
        }

        private void OnPilotBetChanged()
        {
            // Only logs the new bet; the bet text itself comes from OnBetChanged.
            var pilotBet = Model.Get<PPilotBet>(Field(Index, "PilotBet"), null);
            if (pilotBet != null) {
                Log.Info($"player {Index} BET={pilotBet}");
            }
        }

        private void OnBetChanged()
        {
            var bet = GameUtils.GetFormattedValueString(Bet, Currency);
            tBet.text = bet;
        }

        private void OnBetAnim()
        {
            _animBetBack.Play();
        }

        private void ClickEvent(ECustomInputCode code)
        {
            if (inputAnim != null)
            {
                inputAnim.Show();
            }
        }

        private void SetState(EPilotPlayerStateType playerState, bool hard = false)
        {
            // Repeated states are dropped unless hard is set, so subscribers see each change once.
            if (_pilotStatus == playerState && !hard) return;

            _pilotStatus = playerState;

            _playerStateSubscribers.ForEach(p =>
            {
                p.SetState(_pilotStatus);
            });
            
            timer.SetSkin(playerState);
        }

        private void OnJackpotShowChanged(bool show)
        {
            // Showing a jackpot remembers the current state and shows Jp. Hiding restores
            // _cacheStatus, which OnPlayerStatusChanged may have updated in the meantime. The
            // restore goes only through SetState, so a Win parked during the jackpot does not
            // start the win animation.
            _isCachingStatus = show;

            if (show)
            {
                _cacheStatus = _pilotStatus;
                SetState(EPilotPlayerStateType.Jp);
            }
            else
            {
                SetState(_cacheStatus);
            }
        }

        private void PilotEvent(PPilotEvent ev) {
            // Each part of the event is checked on its own, and only parts whose Place equals this
            // seat's index show a popup, so one event can raise several popups.
            if (ev.BalanceEvent != null && (long)ev.BalanceEvent.Place == Index) {
                long amount = ev.BalanceEvent.Amount;
                // A positive amount shows as cash in and a negative one as cash out without its
                // sign; zero shows nothing.
                if (amount > 0) {
                    popups.Show(
                        EGameEventType.CashIn,
                        Text.Get("app.game.cash_in"),
                        ev.BalanceEvent.Amount,
                        "cash_in"
                    );
                } else if (amount < 0) {

                    popups.Show(
                        EGameEventType.CashOut,
                        Text.Get("app.game.cash_out"),
                        System.Math.Abs(ev.BalanceEvent.Amount),
                        "cash_out"
                    );
                }
            }

            if (ev.JackpotEvent != null && (long)ev.JackpotEvent.Place == Index) {
                PPilotEventJackpot jevent = ev.JackpotEvent;
                popups.Show(
                    EGameEventType.Jackpot, 
                    jevent.Jackpot.JackpotName, 
                    jevent.Amount, 
                    "jackpot"
                );
            }

            if (ev.FinalBonus != null && (long)ev.FinalBonus.Place == Index) {
                PPilotEventFinalBonus bonus = ev.FinalBonus;
                popups.Show(
                    EGameEventType.FinalBonus,
                    Text.Get("app.game.final_bonus"),
                    bonus.Amount,
                    "final_bonus"
                );
            }
        }

        public void PlayerDeviceUpdate(APlayerDevice device)
        {
            // The same index needs no rebinding.
            if (Index == device.PlayerIndex) return;

            // Before the first assignment Index is -1 and nothing has been bound, so UnBind is
            // skipped.
            if (Index >= 0)
            {
                UnBind();
            }

            Index = device.PlayerIndex;

            Bind();
        }
    }
}
