/*
 * Polls the server for balances, one request at a time, writes each player place's balance fields
 * into the model and passes the whole response to the subclass through ApplyResponse. GetBalance
 * sets a busy flag, and the response or error callback clears it; CheckLockRequest clears it by
 * force if it stays set for 5.5 seconds. Every non-null response refreshes a timestamp. Once the
 * first request has gone out, CheckDisconnect compares that timestamp with the clock and switches
 * to the Disconnect scene after 5 seconds without one. PingHandle keeps a rolling average of the
 * last ten ping samples in the model's Ping field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Tools;
using UniRx;
using UnityEngine.SceneManagement;


namespace SolreTec.Common
{
    public abstract class GameUpdater : MonoBehaviourExtBind
    {
        /// <summary>
        /// Time the current request was sent; CheckLockRequest measures its 5.5-second hard-unlock
        /// window from this value.
        /// </summary>
        private DateTime _requestLastTime = DateTime.Now; 
        private bool _requestProcessing;
        private DateTime _responseLastTime = DateTime.Now;
        /// <summary>
        /// Stays false until the first request goes out, so no disconnect is declared while the
        /// client has never been connected.
        /// </summary>
        private bool _startDisconnectCheck;
        private readonly List<double> _pingResponse = new List<double>();

        public abstract IObservable<PClientResponse> Request();
        
        protected bool UpdateBalance { get; set; } = true;

        public abstract void ApplyResponse(PClientResponse res);

        [OnStart]
        protected void StartThis()
        {
            _responseLastTime = DateTime.Now;
        }

        [OnRefresh(1f, 0.1f)]
        public void GetBalance()
        {
            if (_requestProcessing || GameClient.Instance == null || !GameClient.Instance.Connected)
                return;

            // Restarts the response clock at the first request, so time spent waiting for a
            // connection does not count toward the 5-second disconnect timeout.
            if (!_startDisconnectCheck)
            {
                _startDisconnectCheck = true;
                _responseLastTime = DateTime.Now;
            }
            
            _requestProcessing = true;
            _requestLastTime = DateTime.Now;

            Request()
                .ObserveOnMainThread()
                .TakeUntilDestroy(gameObject)
                .Subscribe(
                    res =>
                    {
                        try
                        {
                            // Cleared before anything else, so a null response or an exception
                            // below still lets the next GetBalance send a request.
                            _requestProcessing = false;
                            
                            if (GameClient.Instance == null || res == null)
                                return;
        
                            // Only a non-null response counts as a sign of life; a null one
                            // returns above and leaves the disconnect timer running.
                            _responseLastTime = DateTime.Now;
                            // A response without balances keeps the connection alive but skips
                            // both the balance fields and ApplyResponse.
                            if (res.Balances == null)
                            {
                                Log.Warn($"res.Balances IS NULL {res}");
                                return;
                            }
        
                            OnUpdateBalance(res.Balances);
                            ApplyResponse(res);
                        }
                        catch (Exception e)
                        {
                            Settings.GlobalModel.EventManager.Invoke("OnStatsEvent", 0, StatsEventType.error_balance_update_response.ToString());
                            Log.Error($"Balance update error: {e}, stackTrace: {e.StackTrace}");
                        }
                    },
                    err =>
                    {
                        _requestProcessing = false;
                        Log.Error("Fail to update balances " + err.Message);
                    });
        }

        [OnRefresh(0.5f, 0.4f)]
        public void CheckDisconnect()
        {
            if (_startDisconnectCheck)
            {
                if(DateTime.Now.Subtract(_responseLastTime) >= TimeSpan.FromSeconds(5))
                {
                    Log.Error($"Disconnect after timeout 5 sec.");
                    SceneLogger.ChangeScene("Disconnect");
                }
            }
        }
        
        [OnRefresh(0.5f)]
        public void CheckLockRequest()
        {
            // Releases the busy flag when no callback has cleared it within 5.5 seconds of
            // sending, so GetBalance can send again.
            if (_requestProcessing && DateTime.Now - _requestLastTime >= TimeSpan.FromSeconds(5.5))
            {
                Log.Error($"Balance Update Hard unlock");
                Settings.GlobalModel.EventManager.Invoke("OnStatsEvent", 0, StatsEventType.error_balance_update_hard_unlock.ToString());
                _requestProcessing = false;
            }
        }

        [OnRefresh(5f, 4)]
        protected virtual void PingLog()
        {
            Log.Info($"Current ping = {Model.GetInt("Ping", 0)}");
        }
        
        [Bind]
        protected virtual void OnUpdateBalance(RepeatedField<PBalance> balances)
        {
            if (!UpdateBalance)
                return;

            // Each balance writes three fields keyed by its place. For place 2 with value 1000 and
            // a P2BalanceOffset of 50, P2BalanceReal becomes 1000 and P2Balance 1050. The try
            // covers one entry at a time, so a failing balance does not stop the rest.
            foreach (var balance in balances)
            {
                var place = balance.Place;
                try
                {
                    Model.Set($"P{place}Currency", balance.Currency);
                    Model.Set($"P{place}BalanceReal", (long)balance.Value);
                    Model.Set($"P{place}Balance", (long)balance.Value + Model.GetLong($"P{place}BalanceOffset", 0));
                }
                catch (Exception e)
                {
                    Log.Error($"Balance Update Error [{e}, {e.StackTrace}] for {balance}");
                }
            }
        }

        private int _playersCountLast = -1;
        [Bind]
        protected void OnPlayersCountChanged()
        {
            // _playersCountLast starts at -1, so the first call logs any real count; later calls
            // log only when the count has changed.
            if (Model.GetInt("PlayersCount", 0) != _playersCountLast)
            {
                Log.Warn($"Change Players Count {Model.GetInt("PlayersCount", 0)}");
                _playersCountLast = Model.GetInt("PlayersCount", 0);
            }
        }

        protected void PingHandle(long pingTime)
        {
            // pingTime is read as a Windows file time and converted to local time, which matches
            // DateTime.Now, so the difference is the milliseconds elapsed since that stamp.
            var ping = (DateTime.Now - DateTime.FromFileTime(pingTime)).TotalMilliseconds;            
            _pingResponse.Add(ping);
            
            // Only the ten newest samples are kept. The model gets their mean truncated to an int;
            // for example, samples of 10, 20 and 25 ms give 18.
            while (_pingResponse.Count > 10)
                _pingResponse.RemoveAt(0);
                
            Model.Set("Ping", (int) (_pingResponse.Sum(v => v) / _pingResponse.Count));
        }
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("GAME");
    }
}
