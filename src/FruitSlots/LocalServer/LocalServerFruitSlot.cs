/*
 * Simulates the instant fruit slot game server locally. RequestHandle places the incoming bets on
 * the current state, and Update then settles that state: it draws winning sectors, pays wins
 * through Balances and moves the state into PrevState behind a fresh CurrentState. A separate
 * double-or-nothing request flips a coin and adjusts the balance directly. The shared _states
 * object holds both rounds and is returned with every response, so the client sees the settled
 * PrevState right after betting. Awake must run before any request, since it sets the clock start
 * and creates both states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.LocalServer;
using SolreTec.Common.Internal.Tcp;
using SolreTec.Helpers;
using SolreTec.SingleGameCommon.Balances;
using SolreTec.SingleGameCommon.Players;
using ZalmeNo;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using static ZalmeNo.Settings;
using ZalmeNo.Utils;
using UnityEngine;

using Log = ZalmeNo.Log;


namespace FruitSlots.LocalServer
{
    public class LocalServerFruitSlot : AGameLocalServer
    {
        /// <summary>
        /// Reference point for GetNowTimeMs; Awake sets it before the first state is created.
        /// </summary>
        private DateTime _startTime;
        private PInstantFruitSlotStates _states;
        /// <summary>
        /// Deadline in milliseconds since start at which Update settles the current state.
        /// GetNewState sets it 15 s ahead, and each placed bet resets it to 0.
        /// </summary>
        private long _nextTime;

        /// <summary>
        /// Id counters are post-incremented, so states are numbered from 100 and bets from 1000;
        /// Awake's PrevState gets 100 and CurrentState 101.
        /// </summary>
        private ulong _stateIndexLast = 100;
        private ulong _betIdLast = 1000;

        // update cycle time
        private const long TimeCycle = 15000;

        // Sectors in game Fruits Slot
        private const int MaxSector = 24;

        // Sectors that add two more winning sectors
        private readonly HashSet<uint> LuckySectors = new()
        {
            2,
            14
        };

        /// <summary>
        /// Shared generator for the sector draws and the double game's coin flip.
        /// </summary>
        private System.Random _rand = new System.Random();

        /// <summary>
        /// Wheel table for sector numbers 0 to 23. The list order must match Index, because payouts
        /// look sectors up by list position. Symbol 99 with Multi 0 marks the two lucky sectors,
        /// which pay nothing themselves.
        /// </summary>
        private List<FruitSlotSector> _sectors = new List<FruitSlotSector>()
        {
            new() { Index = 0, Symbol = 3, Multi = 3 },
            new() { Index = 1, Symbol = 0, Multi = 5 },
            new() { Index = 2, Symbol = 99, Multi = 0 },
            new() { Index = 3, Symbol = 5, Multi = 30 },
            new() { Index = 4, Symbol = 5, Multi = 3 },
            new() { Index = 5, Symbol = 2, Multi = 15 },
            new() { Index = 6, Symbol = 2, Multi = 3 },
            new() { Index = 7, Symbol = 0, Multi = 5 },
            new() { Index = 8, Symbol = 6, Multi = 40 },
            new() { Index = 9, Symbol = 6, Multi = 3 },
            new() { Index = 10, Symbol = 3, Multi = 20 },
            new() { Index = 11, Symbol = 1, Multi = 10 },
            new() { Index = 12, Symbol = 1, Multi = 3 },
            new() { Index = 13, Symbol = 0, Multi = 5 },
            new() { Index = 14, Symbol = 99, Multi = 0 },
            new() { Index = 15, Symbol = 4, Multi = 3 },
            new() { Index = 16, Symbol = 4, Multi = 20 },
            new() { Index = 17, Symbol = 2, Multi = 15 },
            new() { Index = 18, Symbol = 0, Multi = 3 },
            new() { Index = 19, Symbol = 0, Multi = 5 },
            new() { Index = 20, Symbol = 7, Multi = 120 },
            new() { Index = 21, Symbol = 7, Multi = 50 },
            new() { Index = 22, Symbol = 3, Multi = 20 },
            new() { Index = 23, Symbol = 1, Multi = 10 }
        };

        /// <summary>
        /// Fixed info returned whenever a request asks for Info.
        /// </summary>
        private PInstantFruitSlotInfo _info = new PInstantFruitSlotInfo
        {
            Bet = 100,
            Language = "en",
            StateName = "LOCAL_TEST"
        };

        /// <summary>
        /// Handles one client call in order: optional info, any bets, settlement, then a double
        /// game, and finally all balances with the current states. An exception from a bet or
        /// double check leaves before the response is returned, while bets placed earlier in the
        /// same request stay deducted and stored.
        /// </summary>
        public override PClientResponse RequestHandle(PClientRequest request)
        {
            // A request must carry at least one of the two game parts; otherwise it is rejected as
            // null.
            if (request == null || (request.InstantFruitSlot == null && request.Double == null))
            {
                throw new NullReferenceException("Request null");
            }

            var response = new PClientResponse();
            response.InstantFruitSlot = new PInstantFruitSlotGameResponse();
            // Status starts as Ok and is not changed below; the fruit slot part is created even
            // for double-only requests.
            response.InstantFruitSlot.Status = PInstantFruitSlotsStatus.Ok;
            if (request.InstantFruitSlot != null)
            {
                if (request.InstantFruitSlot.Info != null)
                {
                    InsertInfo(response.InstantFruitSlot);
                }

                foreach (var bet in request.InstantFruitSlot.PlaceBet)
                {
                    PlaceBet(bet);
                    _nextTime = 0; // instant game: the state with the placed bets is played at once
                }

                // the instant protocol has no CancelBet; Update closes the state now if bets were placed
                Update();
            }

            if (request.Double != null)
            {
                response.Double = Double(request.Double);
            }

            // The balances include every change made above: bet deductions, wins and the double
            // result.
            response.Balances.AddRange(Balances.Balances.LoadAllData().Values);
            response.InstantFruitSlot.States = _states;
            return response;
        }

        public void InsertInfo(PInstantFruitSlotGameResponse response)
        {
            response.Info = _info;
        }

        /// <summary>
        /// Validates one bet, records it on the current state and deducts its total at once. The
        /// total is the sum over all places of BetCount times the state's BetValue, e.g. counts 1
        /// and 3 at BetValue 100 give 400. It is written to the bet before the checks, which run in
        /// this order: one bet per PlaceId per state, a nonzero total, then enough balance.
        /// </summary>
        public void PlaceBet(PInstantFruitSlotBet bet)
        {
            var userBalance = Balances.Balances.LoadData(bet.PlaceId);
            bet.TotalBet = (uint)bet.Places.Sum(p => p.BetCount * _states.CurrentState.BetValue);
            // if balance has a double bet, then throw exception
            if (_states.CurrentState.Bets.Any(b => b.PlaceId == bet.PlaceId))
            {
                throw new GameTcpException<PInstantFruitSlotsStatus>(PInstantFruitSlotsStatus.MoreOneBet,
                    "DOUBLE BET INCORRECT"); // double bet
            }

            // if the bet value is empty, then throw exception
            if (bet.TotalBet == 0)
            {
                throw new GameTcpException<PInstantFruitSlotsStatus>(PInstantFruitSlotsStatus.NotFoundBet,
                    "BET NOT FOUND IN PLACES"); // bet not found
            }

            // if the player does not have enough balance for the bet - throw an exception
            if (userBalance.Value < bet.TotalBet)
            {
                throw new GameTcpException<PInstantFruitSlotsStatus>(PInstantFruitSlotsStatus.InsufficientBalance,
                    "NOT BALANCE"); // not balance
            }

            // deduct bets
            Balances.ChangeBalance(bet.PlaceId, -(long)bet.TotalBet);
            // prepare and save in state info about bet
            bet.Id = _betIdLast++;
            // The bet gets the next global id and the id of the state it belongs to.
            bet.StateId = _states.CurrentState.Id;
            _states.CurrentState.Bets.Add(bet);
        }

        /// <summary>
        /// Removes a bet that matches both Id and PlaceId from the current state and refunds it.
        /// The refund is recomputed from the stored places and the current BetValue, not taken from
        /// TotalBet.
        /// </summary>
        public void CancelBet(PFruitSlotBet bet)
        {
            // check that the bet exists in the current state, if not then throw exception
            if (_states.CurrentState.Bets.All(b => b.Id != bet.Id || b.PlaceId != bet.PlaceId))
            {
                throw new GameTcpException<PFruitSlotsStatus>(PFruitSlotsStatus.PFruitSlotStatusNotFoundBet,
                    $"BET NOT FOUND IN STATE {_states.CurrentState.Id}");
            }

            PInstantFruitSlotBet findBet = null;
            // Only the first matching bet is removed.
            for (var index = 0; index < _states.CurrentState.Bets.Count; index++)
            {
                if (_states.CurrentState.Bets[index].Id == bet.Id && _states.CurrentState.Bets[index].PlaceId == bet.PlaceId)
                {
                    findBet = _states.CurrentState.Bets[index]; // save bets for address and amount
                    _states.CurrentState.Bets.RemoveAt(index); // remove from state info
                    break;
                }
            }

            // in rare scenarios with the same bet ID, the state may not have this bet in the end
            if (findBet == null)
            {
                throw new GameTcpException<PFruitSlotsStatus>(PFruitSlotsStatus.PFruitSlotStatusNotFoundBet,
                    $"BET NOT FOUND IN STATE TO CANCEL");
            }

            // if the bet was cancelled, then we will return it to the client (add to their balance)
            Balances.ChangeBalance(bet.PlaceId, findBet.Places.Sum(b => b.BetCount * _states.CurrentState.BetValue));
        }

        /// <summary>
        /// Settles a double-or-nothing round on the spot. A missing bet, a zero bet or a bet above
        /// the balance is rejected; then Next(0, 2) decides as a fair coin. The balance changes by
        /// Win minus Bet, so a bet of 300 that wins has Win 600 and adds 300, while a loss
        /// subtracts 300.
        /// </summary>
        public PDoubleGameResponse Double(PDoubleGameRequest request)
        {
            if (request.Bet == null)
            {
                throw new GameTcpException<PDoubleGameStatus>(PDoubleGameStatus.Unspecified, "request.Bet == NULL");
            }

            if (request.Bet.Bet == 0)
            {
                throw new GameTcpException<PDoubleGameStatus>(PDoubleGameStatus.Unspecified, "request.Bet.Bet == 0");
            }
            var userBalance = Balances.Balances.LoadData(request.Bet.PlaceId);

            // if the player does not have enough balance for the bet - throw an exception
            if (request.Bet.Bet > userBalance.Value)
            {
                throw new GameTcpException<PDoubleGameStatus>(PDoubleGameStatus.InsufficientBalance,
                    "request.Bet.Bet > userBalance.Value");
            }

            var rand = _rand.Next(0, 2) == 1;
            var response = new PDoubleGameResponse()
            {
                Bet = new()
                {
                    Bet = request.Bet.Bet,
                    PlaceId = request.Bet.PlaceId,
                    Win = (ulong)(rand ? (long)request.Bet.Bet * 2 : 0)
                },
                Status = PDoubleGameStatus.Ok
            };
            Balances.ChangeBalance(request.Bet.PlaceId, (long)response.Bet.Win - (long)request.Bet.Bet);
            return response;
        }

        /// <summary>
        /// Order matters: _startTime must be set before GetNewState, which reads the clock to set
        /// _nextTime. The second GetNewState call leaves _nextTime 15 s after start, so the first
        /// round lasts that long unless bets arrive.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _startTime = DateTime.Now;
            _states = new PInstantFruitSlotStates
            {
                PrevState = GetNewState(),
                CurrentState = GetNewState()
            };
        }

        /// <summary>
        /// Settles and rotates only once the deadline has passed. A bet sets _nextTime to 0, so its
        /// state is played on the same request. Without bets, a call made after 15 s also closes
        /// the round, with no payouts.
        /// </summary>
        private void Update()
        {
            if (GetNowTimeMs() >= _nextTime)
            {
                // CALC WIN INFO
                InsertWinToState(_states.CurrentState);

                // NEW STATES
                _states.PrevState = _states.CurrentState;
                _states.CurrentState = GetNewState();
            }
        }

        /// <summary>
        /// Milliseconds since Awake, the time base for _nextTime.
        /// </summary>
        private long GetNowTimeMs() => (long)(DateTime.Now - _startTime).TotalMilliseconds;

        /// <summary>
        /// Creates an empty state with the next id and a fixed BetValue of 100, and restarts the
        /// round deadline as a side effect.
        /// </summary>
        private PInstantFruitSlotState GetNewState()
        {
            var state = new PInstantFruitSlotState();
            state.Id = _stateIndexLast++;
            _nextTime = GetNowTimeMs() + TimeCycle; // the instant state has no time fields
            state.BetValue = 100;
            return state;
        }

        /// <summary>
        /// Draws the winning sectors, records them on the state and pays each bet. The first sector
        /// is 2 whenever Next(0, 100) returns 51 to 99, otherwise any of the 24 sectors. Landing on
        /// lucky sector 2 or 14 adds two more distinct sectors.
        /// </summary>
        private void InsertWinToState(PInstantFruitSlotState state)
        {
            var winSectors = new List<uint>()
            {
                (uint)((uint)_rand.Next(0, 100) > 50 ? 2 : _rand.Next(0, MaxSector))
            };
            // if one of the lucky sectors, then look for two more additional sectors
            if (LuckySectors.Contains(winSectors[0]))
            {
                // The do-while redraws until the value is new, so extra sectors never repeat; with
                // at most three taken out of 24, the loop ends.
                for (var i = 0; i < 2; i++)
                {
                    uint value;
                    do
                    {
                        value = (uint)_rand.Next(0, MaxSector);
                    } while (winSectors.Contains(value));

                    winSectors.Add(value);
                }
            }

            // insert winning sectors in state
            state.Sectors.AddRange(winSectors);

            // calculate bet win sums
            foreach (var bet in state.Bets)
            {
                // Each place is checked against every winning sector. A matching symbol adds
                // BetCount times BetValue times the sector's Multi to Win and adds that Multi to
                // the place's Multi. E.g. BetCount 2 on symbol 7 at BetValue 100 wins 24000 from
                // sector 20 (Multi 120), and another 10000 if sector 21 also won.
                bet.Places.ForEach(p =>
                {
                    winSectors.ForEach(s =>
                    {
                        if (_sectors[(int)s].Symbol == (uint)p.Symbol)
                        {
                            p.Win += (uint)(p.BetCount * state.BetValue * _sectors[(int)s].Multi);
                            p.Multi += _sectors[(int)s].Multi;
                        }
                    });
                });
                
                // Totals are recomputed from the places and the win is credited; the stake was
                // already deducted in PlaceBet.
                bet.TotalBet = (uint)bet.Places.Sum(p => p.BetCount * state.BetValue);
                bet.TotalWin = (uint)bet.Places.Sum(p => p.Win);
                Balances.ChangeBalance(bet.PlaceId, bet.TotalWin);
            }
        }
    }
}
