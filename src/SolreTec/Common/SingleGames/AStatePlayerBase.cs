/*
 * Base for per-player FSM states. Every player-specific value (bet, balances, bet index,
 * long-press tracking, error text) lives in the model under keys built from PlayerIndex by Field;
 * BetArray uses one shared key. CheckAvailableBalance gates actions on a balance field and can
 * move the parent FSM to the Error state. Device button events update LongPress objects, which
 * record whether a button is held and since when.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo;
using ZalmeNo.Attribute;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Text;
using ZalmeNo.Tools.Texts;
using ZalmeNo.Utils;
using SolreTec.Common.Device;
using UnityEngine;
using Color = UnityEngine.Color;
using FSMState = ZalmeNo.FSM.FSMState;

namespace SolreTec.Common.SingleGames
{
    public abstract class AStatePlayerBase : FSMState
    {
        protected log4net.ILog Log { get; } = log4net.LogManager.GetLogger("PLAYERS_LOGIC");
        protected int PlayerIndex { get; }
        protected string Field(string field) => CommonUtils.Field(PlayerIndex, field);
        protected string Event(string eventName) => CommonUtils.Event(PlayerIndex, eventName);
        protected int Bet => Model.GetInt(Field("Bet"), 1);
        protected long Balance => Model.GetLong(Field("Balance"));
        protected long BalanceReal => Model.GetLong(Field("BalanceReal"));

        protected long BalanceOffset
        {
            get => Model.GetLong(Field("BalanceOffset"));
            set => Model.Set(Field("BalanceOffset"), value);
        }

        protected APlayerDevice PlayerDevice
        {
            get
            {
                var playerDevices = Settings.GlobalModel.Get<List<APlayerDevice>>("PlayersDevices", null);
                return playerDevices?.FirstOrDefault(p => p.PlayerIndex == PlayerIndex);
            }
        }
        
        protected int BetIndex
        {
            get => Model.Get(Field("BetIndex"), 0);
            set => Model.Set(Field("BetIndex"), value);
        }
        
        protected int[] BetArray
        {
            // Not passed through Field, so every player reads and writes the same bet list; the
            // default is a single bet of 1.
            get => Model.Get("BetArray", new[] {1});
            set => Model.Set("BetArray", value);
        }

        protected Dictionary<ECustomInputCode, LongPress> LongPresses
        {
            get
            {
                // Created and stored on first access with trackers for the two buttons and the
                // double press, so later reads share the same dictionary and its press times.
                if (Model.Get<Dictionary<ECustomInputCode, LongPress>>(Field("LongPresses"), null) == null)
                    LongPresses = new Dictionary<ECustomInputCode, LongPress> {
                        {ECustomInputCode.FirstButton, new LongPress()},
                        {ECustomInputCode.SecondButton, new LongPress()},
                        {ECustomInputCode.DoubleButton, new LongPress()}
                    };
                
                return Model.Get(Field("LongPresses"), new Dictionary<ECustomInputCode, LongPress>());
            }

            set =>Model.Set(Field("LongPresses"), value);
        }

        protected AStatePlayerBase(int playerIndex)
        {
            PlayerIndex = playerIndex;
        }
        
        /// <summary>
        /// Succeeds when the balance field holds at least value. With Balance 5 and value 10 it
        /// fails. Unless changeToError is false, it then stores nextState (possibly null) as
        /// NextErrorState, sets the player's error text and changes the parent FSM to Error.
        /// </summary>
        public virtual bool CheckAvailableBalance(int value, string balanceField = "Balance",
            string nextState = null, bool changeToError = true)
        {
            
            if (Model.GetLong(Field(balanceField)) >= value)
                return true;

            if (changeToError)
            {
                Model.Set("NextErrorState", nextState);
                Model.Set(Field("Error"), Text.Get("app.error.balance"));
                Parent.Change( "Error");
            }

            return false;
        }
        
        protected void ResetLongPresses()
        {
            LongPresses.ForEach(l=>l.Value.Input(false));
        }
        
        [Bind("OnDeviceEvent")]
        protected void OnDeviceEventLongPresses(ECustomInputCode key, bool value)
        {
            // Any other key is ignored, so LongPresses needs entries only for these three.
            switch (key)
            {
                case ECustomInputCode.FirstButton:
                case ECustomInputCode.SecondButton:
                    
                    LongPresses[key].Input(value);
                    break;
                
                case ECustomInputCode.DoubleButton:
                    
                    // A double press clears all three trackers before it records itself, so single
                    // buttons held at that moment do not count as long presses during it.
                    if (value)
                        ResetLongPresses();
                    
                    LongPresses[key].Input(value);
                    break;
            }
            
        }
        
    }
    
    public class LongPress
    {
        [SerializeField] private bool _isPressed;
        [SerializeField] private DateTime _lastPressTime;

        /// <summary>
        /// The timestamp is set only on press; releasing keeps the old time, which is why
        /// CheckPressTime also requires IsPressed.
        /// </summary>
        public void Input(bool press)
        {
            _isPressed = press;
            if (_isPressed)
                _lastPressTime = DateTime.Now;
        }
        
        public bool IsPressed => _isPressed;
        public double TimePressedMls => DateTime.Now.Subtract(_lastPressTime).TotalMilliseconds;

        /// <summary>
        /// True only while the button is held for longer than mls; a button pressed 1200 ms ago
        /// passes CheckPressTime(1000).
        /// </summary>
        public bool CheckPressTime(double mls) => IsPressed && TimePressedMls > mls;
    }
}
