/*
 * Sends pilot-module requests through the shared game client and feeds each successful reply to
 * the response modules; the module shown stores pilot data in the model. GameClientRocketModule
 * first checks that an incoming state is not older than the stored one, comparing UniqueId and
 * then CurrentTime. A stale state is replaced by the stored one, and the rest of that response is
 * skipped. RocketGameClient is a lazily created singleton that a MonoBehaviour registers with
 * GameClient at Start. Its Request turns non-Ok replies into errors before any module sees them.
 */
using System;
using System.Linq;
using UnityEngine;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using UniRx;

namespace SolreTec.RocketGame.InternalRocket
{
    public class GameClientRocketModule : AGameClientModule
    {
        /// <summary>
        /// Counts consecutive rejected states whose UniqueId differs from the stored one; the fifth
        /// such state in a row is accepted.
        /// </summary>
        private int _stateWithErrorSame = 0;
        
        public override void OnResponseHandler(PClientResponse res)
        {
            try
            {
                if (res.Pilot != null)
                {
                    bool stateNormal = true;
                    if (res.Pilot.State != null)
                    {
                        stateNormal = CheckState(res.Pilot.State);
                        // A rejected state is overwritten in the response itself with the stored
                        // state, so later readers of this response see the current one.
                        if(!stateNormal)
                            res.Pilot.State = Settings.Model?.Get("State", res.Pilot.State) ?? res.Pilot.State;
                    }
                    
                    if (stateNormal)
                    {
                        if(res.Pilot.Info != null)
                        {
                            Settings.Model.Set("VideoUrl", res.Pilot.Info.BannerUrl);
                            UpdateInfo(res.Pilot.Info.StateName, res.Pilot.Info.ValueFormat, res.Pilot.Info.Language);
                            UpdateFlags(res.Pilot.Info.DisableLogo);
                            UpdateSkin(res.Pilot.Info.CustomSkin);
                            Settings.Model.Set("Messages", res.Pilot.Info.Message.ToList());
                        }

                        // An event response stops here, so jackpots and state carried in the same
                        // response are not applied.
                        if(res.Pilot.Event != null)
                        {
                            UpdateEvents(res.Pilot.Event);
                            return;
                        }

                        if(res.Pilot.Jackpots != null)
                            UpdateJackpot(res.Pilot.Jackpots.Jackpots.ToList());
                        
                        if (res.Pilot.State != null)
                            UpdateState(res.Pilot.State);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while handling is logged and reported as a balance-update-response
                // stats event instead of reaching the caller.
                Settings.GlobalModel.EventManager.Invoke("OnStatsEvent", 0, StatsEventType.error_balance_update_response.ToString());
                Log.Error($"Response Handle Error: {e}, stackTrace: {e.StackTrace}");
            }
        }

        private void UpdateSkin(PPilotCustomSkin infoCustomSkin)
        {
            Settings.Model.Set("RocketCustomSkin", infoCustomSkin);
        }

        private void UpdateEvents(PPilotEvent ev)
        {
            Log.Debug($"<color=yellow>OnEvent:</color>{ev}");
            Settings.Invoke("OnPilotEvent", ev);
        }
        
        private void UpdateState(PPilotState stateNew)
        {
            // Only a positive tick interval replaces TickTime; zero leaves the previous value in
            // place.
            if (stateNew.TickInterval > 0)
                Settings.Model.Set("TickTime", (long)stateNew.TickInterval);

            Log.Debug($"<color=white>KF:[{stateNew?.Value}]</color>\nState: [{stateNew}]");
            Settings.Model?.Set("State", stateNew);
        }

        private bool CheckState(PPilotState stateNew)
        {
            PPilotState stateCurrent = null;

            try
            {
                // Defaulting to stateNew means that, with no stored state, the comparison sees
                // equal ids and times and accepts.
                stateCurrent = Settings.Model?.Get<PPilotState>("State", stateNew);
            }
            catch (Exception)
            {
                // If reading the stored state throws, the new state is accepted.
                return true;
            }
            
            var isStateNormal = true;
            // States are ordered by UniqueId, then by CurrentTime within the same id; a stored
            // UniqueId of 0 accepts anything.
            if(stateCurrent != null && stateCurrent.UniqueId != 0)
                isStateNormal = stateNew.UniqueId > stateCurrent.UniqueId || (stateNew.UniqueId == stateCurrent.UniqueId 
                                                                              && stateNew.CurrentTime >= stateCurrent.CurrentTime);
            if (isStateNormal)
            {
                _stateWithErrorSame = 0;
            }
            else
            {
                // Only a different (lower) UniqueId counts toward forced acceptance; an older
                // CurrentTime with the same id is rejected every time. Example: with stored id 10,
                // five replies with id 9 arrive, and the fifth raises the count to 5 and is
                // accepted.
                if (stateNew.UniqueId != stateCurrent.UniqueId)
                    _stateWithErrorSame++;

                if (_stateWithErrorSame > 4)
                {
                    _stateWithErrorSame = 0;
                    isStateNormal = true;
                }
            }
            return isStateNormal;
        }
    }

    public class RocketGameClient : IGameClientHandler
    {
        private static RocketGameClient _instance;
        public static RocketGameClient Instance => _instance ?? (_instance = new RocketGameClient());

        private readonly System.Collections.Generic.List<AGameClientModule> _modules;

        public RocketGameClient()
        {
            _modules = new System.Collections.Generic.List<AGameClientModule>
            {
                new GameClientRocketModule(),
            };
        }   
        
        /// <summary>
        /// Throws on a null pilot request. Otherwise it fills in the transaction id and token, puts
        /// the request into a new or given client request set to the pilot module, and sends it
        /// with the third argument true, which RequestPin names useRetries.
        /// </summary>
        public IObservable<PClientResponse> Request(PPilotGameRequest requestRocket, PClientRequest request = null)
        {
            if(requestRocket == null)
                throw new TcpException(ETcpExceptionType.RequestIsNull, "PilotGameRequest Request is null");
            
            requestRocket.Trx = InternalUtils.CheckAndGetTrx(requestRocket.Trx);
            requestRocket.Token = GameClient.Instance.Token;

            if (request == null)
                request = new PClientRequest();
            
            request.Module = PModule.PGamesPilot;
            request.Pilot = requestRocket;
            
            return GameClient.Instance
                .Request(request, requestRocket.Trx, true)
                .ObserveOnMainThread()
                .Select(res =>
                {
                    // Missing pilot data or a non-Ok status become errors on the returned
                    // observable, so modules only handle successful pilot replies.
                    if (res.Pilot == null)
                        throw new TcpException(ETcpExceptionType.ResponseIsNull, "PilotGameResponse is null");
                    
                    if (res.Pilot.Status != PPilotStatus.Ok)
                        throw new GameTcpException<PPilotStatus>(res.Pilot.Status, res.Pilot.StatusDescription);
                    
                    _modules.ForEach(m=>m.OnResponseHandler(res));
                    
                    return res;
                });
        }

        /// <summary>
        /// Passes a response to the modules without the null and status checks that Request
        /// applies.
        /// </summary>
        public void ResponseHandle(PClientResponse clientResponse)
        {
            _modules.ForEach(m=>m.OnResponseHandler(clientResponse));
        }

        public IObservable<PClientResponse> RequestReconnect()
        {
            return Request(new PPilotGameRequest
            {
                Info = new PPilotInfo(),
            });
        }
        
        /// <summary>
        /// Sends a bare pilot-module request with no payload, no transaction id and no retries; its
        /// reply bypasses the modules.
        /// </summary>
        public IObservable<PClientResponse> RequestPin()
        {
            var request = new PClientRequest { Module = PModule.PGamesPilot };
            return GameClient.Instance.Request(request, trx: null, useRetries: false);
        }
    }
    
    public class RocketGameClientRegister : MonoBehaviour
    {
        private void Start()
        {
            GameClient.Instance.RegisterHandler(RocketGameClient.Instance);
        }
    }
}
