/*
 * Simulates the rocket game's server inside the client. A coroutine loops through Bet, Play and
 * Win rounds: it seats bots, raises the multiplier over time, and settles jackpots. Client
 * requests go through RequestHandle, which applies bets, cancellations and cash-outs against the
 * shared Bets and balance stores. It then attaches the state, balances, history, at most one
 * queued event and all jackpots. During play the coroutine pushes state snapshots through the
 * callback set by SetInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.LocalServer;
using UnityEngine;

namespace RocketGame {
  public class LocalServerRocket : AGameLocalServer {
    [Header("TEST")]

    //time from start pp
    [SerializeField] private ulong _timeFromStart = 50;

    //format wallet
    [SerializeField] private string _format = "KES{Value:pt(cur,0.01)}";

    /// <summary>
    /// Chance for RandomJp: a roll of 1..100 wins when it is at least 100 minus this, so 100 always
    /// passes and 0 passes only on a roll of 100.
    /// </summary>
    [SerializeField] private int _jpRate = 100;

    /// <summary>
    /// Only bets at this place can win a random jackpot; zero or less lets every place qualify.
    /// </summary>
    [SerializeField] private int _jpPlace = 3;

    // random : pp, pp
    [SerializeField] private Vector2 _randomTimeFly = new Vector2(10, 11);

    #region ReadOnly
    // state
    [Space, Header("ReadOnly")]
    public ulong                                              Id;
    public PEventGameState                                    State;
    public long                                               StartTime;
    public long                                               EndTime;
    /// <summary>
    /// Multiplier in hundredths, so 100 means 1x; Take and bot wins divide by 100.
    /// </summary>
    public ulong                                              Value;
    /// <summary>
    /// Bets and Bots are replaced with empty stores at the start of each round, so nothing carries
    /// over between rounds.
    /// </summary>
    public GameDataHoldRuntime<ulong, PPilotBet>              Bets = new GameDataHoldRuntime<ulong, PPilotBet>();
    public GameDataHoldRuntime<ulong, PPilotBot>              Bots = new GameDataHoldRuntime<ulong, PPilotBot>();
    public GameDataHoldRuntime<ulong, PEventJackpot>          Jackpots    = new GameDataHoldRuntime<ulong, PEventJackpot>();
    public List<long>                                         History = new List<long>();
    /// <summary>
    /// Jackpot and community jackpot events wait here; each RequestHandle call hands out at most
    /// one, oldest first.
    /// </summary>
    public Queue<PPilotEvent>                                 PilotEvent = new Queue<PPilotEvent>();
    private Action                                            _updateStateCallback;
    private long                                              _currentTime;
    private List<uint>                                        _betValues;
    private ulong                                             _eventId;
    private ulong                                             _betId;
    private List<uint>                                        _bets = new List<uint> { 100, 200, 500, 1000, 2000, 5000, 10000 };
    private List<PPilotBot> _botsData = new List<PPilotBot> {
      new PPilotBot { Id = 1, Name = "7b3b6ab48468-1" },
      new PPilotBot { Id = 2, Name = "7b3b6ab48468-2" },
      new PPilotBot { Id = 3, Name = "7b3b6ab48468-3" },
      new PPilotBot { Id = 4, Name = "7b3b6ab48468-4" },
      new PPilotBot { Id = 5, Name = "7b3b6ab48468-5" },
      new PPilotBot { Id = 6, Name = "8a85a1f19a19-1" },
      new PPilotBot { Id = 7, Name = "8a85a1f19a19-2" },
      new PPilotBot { Id = 8, Name = "8a85a1f19a19-3" },
      new PPilotBot { Id = 9, Name = "8a85a1f19a19-4" },
      new PPilotBot { Id = 10, Name = "8a85a1f19a19-5" },
    };
    #endregion

    public long CurrentTime => _currentTime;

    #region Engine
    /// <summary>
    /// SetInfo must run before StateLive starts, so that SendState and the bot stakes have a
    /// callback and a stake list; ten random values seed the history.
    /// </summary>
    void Start() {
      SetInfo(UpdateState, _bets);

      InitJp();
      for (var i = 0; i < 10; i++)
        InsertHistory((ulong)UnityEngine.Random.Range(200, 1500));

      StartCoroutine(StateLive());
    }
    #endregion

    #region Api
    void Update() {
      // Milliseconds since startup; every round timing compares against this.
      _currentTime = (int)(Time.time * 1000);

      // Pressing Space queues a test community jackpot for the next request.
      if (Input.GetKeyDown(KeyCode.Space))
        PilotEvent.Enqueue(SpawnCjp());
    }

    /// <summary>
    /// A missing request or pilot section throws. Otherwise each present sub-request is handled in
    /// the order bet, unbet, info, take, so one request may carry several actions, and a thrown
    /// GameTcpException skips the rest.
    /// </summary>
    public override PClientResponse RequestHandle(PClientRequest request) {
      if (request == null || request.Pilot == null)
        throw new NullReferenceException("Request null");

      var resp = new PClientResponse {
        Pilot = new PPilotGameResponse()
      };

      if (request.Pilot.Bet != null) HandleBet(resp.Pilot, request.Pilot.Bet);
      if (request.Pilot.UnBet != null) HandleUnBet(resp.Pilot, request.Pilot.UnBet);
      if (request.Pilot.Info != null) InsertInfo(resp.Pilot);
      if (request.Pilot.Take != null) Take(resp.Pilot, request.Pilot.Take);

      // State and balances are added after the handlers, so they include the changes just made.
      InsertDataInResponse(resp);

      if (PilotEvent.Count > 0)
        resp.Pilot.Event = PilotEvent.Dequeue();

      resp.Pilot.Jackpots = new PEventJackpots();
      resp.Pilot.Jackpots.Jackpots.AddRange(Jackpots.LoadAllData().Values);

      return resp;
    }
    #endregion

    #region Handle Local
    /// <summary>
    /// Accepts a stake only during Bet and only when the place's balance covers it; bet ids start
    /// at 1 and keep rising across rounds.
    /// </summary>
    void HandleBet(PPilotGameResponse res, PPilotBet bet) {
      if (State != PEventGameState.Bet)
        throw new GameTcpException<PPilotStatus>(PPilotStatus.WrongState, "");

      var balance = Balances.Balances.LoadData(bet.Place);
      if (balance.Value < bet.Bet)
        throw new GameTcpException<PPilotStatus>(PPilotStatus.InsufficientBalance, "");

      balance.Value -= bet.Bet;

      _betId++;
      bet.Id = _betId;
      bet.Status = PPilotBetStatus.Accept;
      res.Bet = bet;

      Bets.SaveData(_betId, bet);
      Balances.ChangeBalance(balance.Place, -(long)bet.Bet);
    }
    /// <summary>
    /// During Bet, drops the bet and refunds its stake, but only if the stored bet belongs to the
    /// requesting place; otherwise it throws BetNotExist.
    /// </summary>
    void HandleUnBet(PPilotGameResponse res, PPilotUnBet unbet) {
      if (State != PEventGameState.Bet)
        throw new GameTcpException<PPilotStatus>(PPilotStatus.WrongState, "");

      var balance = Balances.Balances.LoadData(unbet.Place);
      var bet = Bets.LoadData(unbet.Id);
      if (bet.Place != unbet.Place)
        throw new GameTcpException<PPilotStatus>(PPilotStatus.BetNotExist, "");
      Bets.RemoveData(unbet.Id);
      bet.Status = PPilotBetStatus.Cancel;
      Balances.ChangeBalance(balance.Place, (long)bet.Bet);
    }
    /// <summary>
    /// Cashes out during Play at the current multiplier: with Value 250 and a stake of 1000, the
    /// win is 250 * 1000 / 100 = 2500, credited and recorded with the round id.
    /// </summary>
    void Take(PPilotGameResponse res, PPilotTake take) {
      if (State != PEventGameState.Play)
        throw new GameTcpException<PPilotStatus>(PPilotStatus.WrongState, "");

      var bet = Bets.LoadData(take.Id);
      var balance = Balances.Balances.LoadData(take.Place);

      if (bet.Id != take.Id)
        throw new GameTcpException<PPilotStatus>(PPilotStatus.Error, "bet.Id != take.Id");

      var winner = Value * bet.Bet / 100; 
      bet.Win = winner;
      bet.Kf = Value;
      bet.StateId = Id;
      bet.Status = PPilotBetStatus.Win;
      res.Bet = bet;

      Bets.SaveData(bet.Id, bet);
      Balances.ChangeBalance(balance.Place, (long)winner);
    }
    void InsertInfo(PPilotGameResponse res) {
      res.Info = new PPilotInfo() {
        Language = "en",
        Skin = PPilotSkin.Submarine,
        Version = 1,
        ValueFormat = _format
      };
      res.Info.Bets.AddRange(_bets);
    }
    #endregion

    /// <summary>
    /// Builds a response with no request behind it and pushes it to listeners; StateLive reaches
    /// this through SendState.
    /// </summary>
    void UpdateState() {
      var resp = new PClientResponse {
        Pilot = new PPilotGameResponse()
      };

      InsertDataInResponse(resp);
      OnReceiveEvent.Invoke(resp);
    }

    void InsertDataInResponse(PClientResponse response) {
      response.Balances.AddRange(Balances.Balances.LoadAllData().Values);
      response.Pilot.Status = PPilotStatus.Ok;
      response.Pilot.State = GetState();
      response.Pilot.History.AddRange(History);
      response.Pilot.Bets.AddRange(Bets.LoadAllData().Values);
      response.Pilot.Bots.AddRange(Bots.LoadAllData().Values);
    }

    #region Main Logic
    public void SetInfo(Action callback, List<uint> values) {
      _updateStateCallback = callback;
      _betValues = values;
    }
    /// <summary>
    /// Runs forever, one round per pass: a 10 s Bet phase, a Play phase whose length comes from
    /// _randomTimeFly, and a 3 s Win phase.
    /// </summary>
    IEnumerator StateLive() {
      var _botsQueue = new Queue<PPilotBot>();
      var _botsActiveQueue = new Queue<PPilotBot>();

      while (true) {
        #region Bet
        Id++;
        State = PEventGameState.Bet;
        StartTime = CurrentTime;
        EndTime = CurrentTime + 10000;
        Value = 0;
        Bets = new GameDataHoldRuntime<ulong, PPilotBet>();
        Bots = new GameDataHoldRuntime<ulong, PPilotBot>();

        // Bots join in random order, one every 0.39 s, so all ten are seated after about 3.9 s;
        // each gets a random stake from _betValues.
        _botsQueue = new Queue<PPilotBot>(_botsData.OrderBy(b => UnityEngine.Random.Range(0, 10000)));
        while (CurrentTime < EndTime) {
          if (_botsQueue.Count > 0) {
            var bot = _botsQueue.Dequeue();
            bot.Bet = _betValues[UnityEngine.Random.Range(0, _betValues.Count)];
            bot.Win = 0;
            bot.CreatedAt = CurrentTime;
            Bots.SaveData(bot.Id, bot);
          }

          yield return new WaitForSeconds(0.39f);
        }
        #endregion

        #region Live
        State = PEventGameState.Play;
        var delay = _timeFromStart + UnityEngine.Random.Range(_randomTimeFly.x, _randomTimeFly.y);
        // StartTime is moved _timeFromStart seconds into the past so the multiplier starts
        // mid-curve; with the defaults, a delay of 50 + 10.4 puts EndTime 60.4 s after StartTime,
        // which is 10.4 s from now.
        StartTime = CurrentTime - ((long)_timeFromStart * 1000);
        EndTime = StartTime + (int)(delay * 1000);

        _botsActiveQueue = new Queue<PPilotBot>(Bots.LoadAllData().Values.OrderBy(b => UnityEngine.Random.Range(0, 10000)));
        long lastBotWinTime = CurrentTime;
        while (CurrentTime < EndTime) {
          // Rolls 96..99 of 0..99 pay one bot, roughly 4 in 100 per 0.2 s tick, at the previous
          // tick's multiplier; setting lastBotWinTime a second ahead makes the next bot win wait
          // more than 2 s.
          if (_botsActiveQueue.Count > 0 && UnityEngine.Random.Range(0, 100) > 95 && CurrentTime - lastBotWinTime > 1000) {
            lastBotWinTime = CurrentTime + 1000;

            var bot = _botsActiveQueue.Dequeue();
            bot.Win = bot.Bet * Value / 100;
            bot.WinAt = CurrentTime;
            Bots.SaveData(bot.Id, bot);
          }
          Value = CalcKf(CurrentTime);
          SendState();

          yield return new WaitForSeconds(0.2f);
        }
        #endregion

        #region LostLive
        // Jackpot draws run before boosting, so a pot just reset to its Border still receives this
        // round's contributions.
        RandomJp();
        BoostJp();

        State = PEventGameState.Win;
        Value = CalcKf(CurrentTime);
        InsertHistory(Value);
        StartTime = CurrentTime;
        EndTime = CurrentTime + 3000;
        SendState();
        
        yield return new WaitForSeconds(3);
        #endregion
      }
    }
    
    /// <summary>
    /// TickInterval 200 matches the 0.2 s wait in the Play loop.
    /// </summary>
    public PPilotState GetState() => new PPilotState {
      Id = Id,
      CurrentTime = CurrentTime,
      EndTime = EndTime,
      GameState = State,
      StartTime = StartTime,
      TickInterval = 200,
      UniqueId = Id,
      Value = Value
    };
    /// <summary>
    /// Grows with the square of the seconds since StartTime, as 100 + 2.5 * t * t, so t = 50 gives
    /// 6350 and t = 60 gives 9100.
    /// </summary>
    ulong CalcKf(long time) {
      var delta = (time - StartTime) / 1000f;
      return (ulong)(100d + 0.05f * delta * delta * 100d / 2d);
    }
    void SendState() => _updateStateCallback?.Invoke();
    /// <summary>
    /// Keeps the newest value first and trims the list to the ten most recent.
    /// </summary>
    void InsertHistory(ulong kf) {
      History.Insert(0, (long)kf);
      if (History.Count > 10)
        History = History.Take(10).ToList();
    }

    /// <summary>
    /// Each bet feeds every jackpot by Percent of its stake: a stake of 1000 at 0.05 adds 50 to
    /// each pot.
    /// </summary>
    void BoostJp() {
      foreach(var bet in Bets.LoadAllData().Values)
      foreach(var jp in Jackpots.LoadAllData().Values) {
        jp.Accumulate += (ulong)(jp.Percent * bet.Bet);
      }
    }
    /// <summary>
    /// Only bets already cashed out (Win &gt; 0) qualify. The pot is picked from keys 1..5, its
    /// whole Accumulate is credited and announced as a queued event, and a copy reset to Border
    /// replaces it.
    /// </summary>
    void RandomJp() {
      foreach(var bet in Bets.LoadAllData().Values) {
        if (_jpPlace > 0 && _jpPlace != (long)bet.Place)
          continue;

        if (bet.Win > 0 && UnityEngine.Random.Range(1, 101) >= 100 - _jpRate) {
          var player = bet.Place;
          var jpId   = (ulong)UnityEngine.Random.Range(1, 6);
          var pevent = new PPilotEventJackpot() {
            Place = player,
            Jackpot = Jackpots.LoadData(jpId),
          };
          pevent.Amount = (long)pevent.Jackpot.Accumulate;

          PilotEvent.Enqueue(new PPilotEvent() {
            Id = _eventId,
            JackpotEvent = pevent
          });
          _eventId++;

          Balances.ChangeBalance(player, (long)pevent.Jackpot.Accumulate);
          var jp = pevent.Jackpot.Clone();
          jp.Accumulate = jp.Border;
          Jackpots.SaveData(jpId, jp);
        }
      }
    }

    // test
    PPilotEvent SpawnCjp() {
      // Pays every bet not yet cashed out (Win == 0) 100 times its stake, so 500 becomes 50000,
      // credited at once. The entries carry this client's token, so CommunityJackpotView keeps
      // them.
      var pevent = new PPilotEvent() { Id = _eventId };
      pevent.CommunityJackpot = new PPilotEventCommunityJackpot() { 
        Currency = _format
      };
      _eventId++;

      var players = Bets.LoadAllData().Values.Where(b => b.Win == 0).ToList();
      var won = players.Select(bet => new PEventCommunityJackpot() {
        Place = bet.Place,
        Amount = (long)bet.Bet * 100,
        Token = GameClient.Instance.Token
      }).ToList();
      pevent.CommunityJackpot.TotalWin = won.Sum(r => r.Amount);

      pevent.CommunityJackpot.Jackpots.AddRange(won);
      won.ForEach(r => Balances.ChangeBalance(r.Place, r.Amount));
      return pevent;
    }

    /// <summary>
    /// Five pots keyed 1..5 start at their Border, the level RandomJp resets them to; the pot under
    /// key 5 carries JackpotId 6.
    /// </summary>
    void InitJp() {
      Jackpots.SaveData(1, new PEventJackpot {
        Accumulate = 560_000, 
        Border = 560_000, 
        Color = 1, 
        JackpotId = 1, 
        JackpotName = "GRAND", 
        Percent = 0.05f });

      Jackpots.SaveData(2, new PEventJackpot {
        Accumulate = 255_100, 
        Border = 255_100, 
        Color = 1, 
        JackpotId = 2, 
        JackpotName = "MAJOR", 
        Percent = 0.05f });

      Jackpots.SaveData(3, new PEventJackpot {
        Accumulate = 123_700, 
        Border = 123_700, 
        Color = 1, 
        JackpotId = 3, 
        JackpotName = "MINOR", 
        Percent = 0.05f });

      Jackpots.SaveData(4, new PEventJackpot {
        Accumulate = 51_200, 
        Border = 51_200, 
        Color = 1, 
        JackpotId = 4, 
        JackpotName = "MINI",
        Percent = 0.05f });

      Jackpots.SaveData(5, new PEventJackpot {
        Accumulate = 2827_800, 
        Border = 2827_800, 
        Color = 1, 
        JackpotId = 6, 
        JackpotName = "GLOBAL", 
        Percent = 0.05f, 
        JpKey = "aaa" });
    }
    #endregion
  }
}
