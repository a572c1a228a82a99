/*
 * Shows a round's bots as pooled list rows. BotListPool puts bots from BotsLocal first, then
 * incoming Bots that match none of them by Id or Name, sorts each group with
 * RocketUtils.SortBotsByWinState, trims the list to max and refreshes it. It remembers which names
 * already played a win animation this round. On a Win to Bet change it empties both lists and
 * ignores bot updates for 0.5 s. ABot turns a PPilotBot into display strings and a player number,
 * and BotRocket applies the matching per-player look.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Internal.Client;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Rewired;
using ZalmeNo.Text;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using ZalmeNo.Tools.Lists;
using ZalmeNo.Tools.VFX.TMPBlink;
using RocketGame.Game;
using RocketGame.Tools;
using SolreTec.Common.GameComponents.Colors;
using ZalmeNo.Games.Common;
using ZalmeNo.Games.Common.QuadaNia;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Text = ZalmeNo.Text.Text;

namespace RocketGame.UI
{
    public abstract class ABot : ASimplePoolableLinkedItem<PPilotBot>
    {
        public bool ShowWin { get; set; }

        public override void SetData(PPilotBot data, int index)
        {
            // player stays -1 unless the bot belongs to this client and its name carries a numeric
            // suffix.
            var player = -1;
            var name = data.Name;
            var bet = SolreTec.GameUtils.GetFormattedValueString((long) data.Bet, "");
            // The win text is empty when Win is 0 or less; Bet and Win are cast to long and
            // formatted with no currency.
            var win = data.Win > 0 ? SolreTec.GameUtils.GetFormattedValueString((long) data.Win, "") : "";

            // Names split on "-". With the client's own token, the part after the dash is the
            // player number when it starts with a digit, so "abc-2" gives player 2. Other clients
            // show a five-digit CRC16 of the first part plus the suffix.
            var s = data.Name.Split("-");
            if (s.Length >= 2)
            {
                if (GameClient.Instance.Token.Equals(data.Token))
                {
                    player = !string.IsNullOrEmpty(s[1]) && char.IsDigit(s[1][0])
                        ? int.Parse(s[1])
                        : -1;
                    name = Text.Get("app.game.player_num", s[1]);
                }
                else
                {
                    name = Text.Get("app.game.other_player_num", $"{CRC16.ComputeChecksum(s[0]):00000}.{s[1]}");
                }
            }

            
            // isWin is true for any nonzero Win, and showWinAnim comes from ShowWin, which the
            // pool sets before this call.
            SetData(player, name, bet, win, data.Win != 0, ShowWin);
        }

        protected abstract void SetData(int player, string playerName, string betValue, string winValue, bool isWin,
            bool showWinAnim);

        private int GetIntFromName(string str)
            => str.ToCharArray().Sum(x => x) % 100;

        public override bool EqualsItem(PPilotBot data)
        {
            // Rows are matched to data by Name alone.
            return data.Name == Data.Name;
        }
    }

    public class BotListPool : RectItemsLinkedListPool<ABot, PPilotBot>
    {
        public int max = 10;

        private PEventGameState _statusLast;
        /// <summary>
        /// Names whose win animation already played since the last Bet state.
        /// </summary>
        private List<string> _eventWinShowed = new List<string>();

        private bool _blockUpdate;

        private void Start()
        {
            DisablePrefab();

            Model.EventManager.AddAction("OnBotsLocalChanged", OnBotsChanged);
            Model.EventManager.AddAction("OnBotsChanged", OnBotsChanged);
            Model.EventManager.AddAction<PPilotState>("OnStateChanged", OnStateChanged);
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnBotsLocalChanged", OnBotsChanged);
            Model.EventManager.RemoveAction("OnBotsChanged", OnBotsChanged);
            Model.EventManager.RemoveAction<PPilotState>("OnStateChanged", OnStateChanged);
        }

        protected override void SetInfo(ABot itemUI, PPilotBot itemData, int index)
        {
            // ShowWin must be set before base.SetInfo, because SetData reads it. The name is
            // recorded afterwards, so a bot named "x" animates on its first refresh with a win and
            // not on later ones.
            var showWin = itemData.Win > 0 && !_eventWinShowed.Contains(itemData.Name);
            itemUI.ShowWin = showWin;
            base.SetInfo(itemUI, itemData, index);
            if (showWin)
            {
                _eventWinShowed.Add(itemData.Name);
            }
        }

        public void OnBotsChanged()
        {
            if (_blockUpdate)
            {
                return;
            }

            var bots = new List<PPilotBot>();

            var botsLocal = Model.Get("BotsLocal", new List<PPilotBot>());
            bots.AddRange(RocketUtils.SortBotsByWinState(botsLocal));

            var botsInc = Model.Get<List<PPilotBot>>("Bots");
            // Incoming bots whose Id or Name matches any local bot are dropped, so local entries
            // take priority.
            var botsPool = botsInc.Where(bot => !bots.Any(b => bot.Id == b.Id || bot.Name == b.Name)).ToList();
            bots.AddRange(RocketUtils.SortBotsByWinState(botsPool));

            // For example, 7 local and 6 incoming bots with max 10 keep all 7 local and the first
            // 3 incoming.
            bots = bots.Count > max ? bots.Take(max).ToList() : bots;

           

            RefreshList(bots);
        }

        public void OnStateChanged(PPilotState state)
        {
            if (state.GameState == PEventGameState.Bet)
            {
                // Each Bet state starts a new round, so the win-animation memory is reset.
                _eventWinShowed = new List<string>();
            }

            if (_statusLast == PEventGameState.Win && state.GameState == PEventGameState.Bet)
            {
                // Both lists are emptied, and then OnBotsChanged is ignored for 0.5 s, so late bot
                // changes in that window don't refresh the rows.
                Model.SilentSet("BotsLocal", new List<PPilotBot>());
                Model.Set("Bots", new List<PPilotBot>());

                _blockUpdate = true;
                Path = CPath.Create().Wait(0.5f).Action(() =>
                {
                    _blockUpdate = false;
                });
            }

            // Kept only to detect the Win to Bet transition above.
            _statusLast = state.GameState;
        }
        
       
    }

    public class BotRocket : ABot
    {
        [SerializeField] private BotHistoryViewStateCollections _win;
        [SerializeField] private BotHistoryViewStateCollections _play;

        [Space] [SerializeField] private TMP_Text _tStatus;
        [SerializeField] private TMP_Text _tValue;
        [SerializeField] private TMP_Text _tName;
        [SerializeField] private Image _iPlace;
        [SerializeField] private Image _iBg;
        [SerializeField] private Image _iGlow;

        [Space] [SerializeField] private List<LandeDex> _winAnims;

        private bool _isWinState;
        private BotHistoryViewData _state;

        protected override void SetData(int player, string playerName, string betValue, string winValue, bool isWin,
            bool showWinAnim)
        {
            _tName.text = playerName;
            _tValue.text = isWin ? winValue : betValue;
            _tStatus.text = Text.Get(isWin ? "app.game.bots.win" : "app.game.bots.play");

            // The win or play collection is chosen first, then the player-specific entry within
            // it.
            _state = (isWin ? _win : _play).GetPlayerData(player);
            
            ApplyCurrentView(isWin);
            

            if (showWinAnim)
            {
                PlayWinAnim();
            }
        }

        private void PlayWinAnim()
        {
            _winAnims.ForEach(w => w.Play());
        }

        private void ApplyCurrentView(bool isWin)
        {
            _tStatus.fontMaterial = _state.fontStatus;
            // The value text uses the same status material as the status text.
            _tValue.fontMaterial = _state.fontStatus;
            _tName.color = _state.nameColor;
            _iPlace.sprite = _state.place;
            _iBg.sprite = _state.bg;
            _iGlow.sprite= _state.glow;

            // Win animations are stopped and reset only when a row goes from win to play; other
            // changes leave them running.
            if (!isWin && _isWinState)
            {
                _winAnims.ForEach(w =>
                {
                    w.Stop();
                    w.ResetThis();
                });
            }
            _isWinState = isWin;
        }
    }

    [Serializable]
    public class BotHistoryViewData
    {
        public Sprite bg;
        public Sprite place;
        public Sprite glow;
        public Material fontStatus;
        public Color nameColor;
    }

    [Serializable]
    public class BotHistoryViewStateCollections
    {
        [SerializeField] private PlayerColorSpriteCollection _bg;
        [SerializeField] private PlayerColorSpriteCollection _place;
        [SerializeField] private PlayerColorSpriteCollection _glow;
        [SerializeField] private PlayerColorCollection _nameColor;
        [SerializeField] private PlayerColorMaterialCollection _titleMaterial;

        public BotHistoryViewData GetPlayerData(int player)
        {
            // Bots not owned by this client carry -1 and use the entry at slot 0.
            if (player < 0)
            {
                player = 0;
            }
            
            return new BotHistoryViewData
            {
                bg = _bg.GetSprite(player),
                fontStatus = _titleMaterial.GetMaterial(player),
                glow = _glow.GetSprite(player),
                nameColor = _nameColor.GetColor(player),
                place = _place.GetSprite(player)
                
            };
        }
    }
}
