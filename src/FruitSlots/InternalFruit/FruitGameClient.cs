/*
 * Builds and sends fruit-slot and double-game requests through the shared GameClient, then checks
 * each reply on the main thread before passing it on. Both Request overloads follow the same path.
 * They fill in the transaction id and the session token, wrap the game request in a PClientRequest
 * tagged with its module and the player count, and send it. The reply is then validated, and the
 * modules in _modules see it before subscribers do. The class is a lazily created singleton. It is
 * registered with GameClient as a handler, so ResponseHandle can also push replies into the same
 * modules without a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec;
using SolreTec.Common.Internal.Client;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Internal;
using static ZalmeNo.Log;
using UniRx;
using UnityEngine;

namespace FruitSlots.InternalFruit
{
    public class FruitGameClient : IGameClientHandler
    {
        /// <summary>
        /// The instance is created on first access and then reused, so every caller shares one
        /// _modules list.
        /// </summary>
        public static FruitGameClient Instance => _instance ??= new FruitGameClient();
        
        private static FruitGameClient _instance;
        
        /// <summary>
        /// The modules that receive every validated response, in list order. Only the fruit-slot
        /// module is listed here.
        /// </summary>
        private readonly List<AGameClientModule> _modules = new List<AGameClientModule>
        {
            new GameClientFruitSlotModule()
        };
        
        public IObservable<PClientResponse> Request(PInstantFruitSlotGameRequest requestFruit, PClientRequest request = null)
        {
            if (requestFruit == null)
                throw new TcpException(ETcpExceptionType.RequestIsNull, "FruitSlotRequest Request is null");

            // Keeps the caller's transaction id or supplies one through CheckAndGetTrx. The same
            // id is passed to GameClient.Request so the reply can be matched to this request.
            requestFruit.Trx = ZalmeNo.Internal.InternalUtils.CheckAndGetTrx(requestFruit.Trx);
            requestFruit.Token = GameClient.Instance.Token;
            
            // A caller may pass a prepared PClientRequest to carry extra fields. Module, payload,
            // connection and player count are overwritten in either case.
            if(request == null)
                request = new PClientRequest();

            request.Module = PModule.PGamesFruitSlot;
            request.InstantFruitSlot = requestFruit;

            // Marks the request as a subscription to the fruit-slot module. The double-game
            // overload sets no connection.
            request.Connection = new PConnection() { Type = PRequestType.Subscribe };
            request.Connection.Modules.Add(PModule.PGamesFruitSlot);
            
            request.PlayersCount = GameClient.Instance.GetPlayerCount();
            
            return GameClient.Instance.Request(request, requestFruit.Trx)
                .ObserveOnMainThread()
                .Select(res =>
                {
                    // An exception thrown inside Select reaches subscribers through OnError, so
                    // callers see a missing section or a failed status as an error rather than a
                    // value.
                    if (res.InstantFruitSlot == null)
                        throw new TcpException(ETcpExceptionType.ResponseIsNull, "InstantFruitSlotResponse is null");

                    if (res.InstantFruitSlot.Status != PInstantFruitSlotsStatus.Ok)
                        throw new GameTcpException<PInstantFruitSlotsStatus>(res.InstantFruitSlot.Status, 
                            res.InstantFruitSlot.StatusDescription);
                    
                    // Modules run only after both checks pass, so they never see a failed or empty
                    // reply from this path.
                    _modules.ForEach(m => m.OnResponseHandler(res));
                    
                    return res;
                });
        }

        public IObservable<PClientResponse> Request(PDoubleGameRequest requestDouble, PClientRequest request = null, int place = 0)
        {
            if (requestDouble == null)
                throw new TcpException(ETcpExceptionType.RequestIsNull, "DoubleGameRequest Request is null");

            requestDouble.Trx = ZalmeNo.Internal.InternalUtils.CheckAndGetTrx(requestDouble.Trx);
            requestDouble.Token = GameClient.Instance.Token;

            if(request == null)
                request = new PClientRequest();

            request.Module = PModule.PGamesDouble;
            request.Double = requestDouble;
            request.PlayersCount = GameClient.Instance.GetPlayerCount();
            // Place 0 (the default) or a negative place leaves PlaceId unset. For example, place 3
            // sends PlaceId 3.
            if (place > 0) request.PlaceId = (uint) place;

            return GameClient.Instance.Request(request, requestDouble.Trx)
                .ObserveOnMainThread()
                .Select(res =>
                {
                    if (res.Double == null)
                        throw new TcpException(ETcpExceptionType.ResponseIsNull, "DoubleGameResponse is null");

                    if (res.Double.Status != PDoubleGameStatus.Ok)
                        throw new GameTcpException<PDoubleGameStatus>(res.Double.Status, res.Double.StatusDescription);
                    
                    _modules.ForEach(m => m.OnResponseHandler(res));
                    
                    return res;
                });
        }

        /// <summary>
        /// Sends a response that did not come from Request straight to every module, without the
        /// null or status checks.
        /// </summary>
        public void ResponseHandle(PClientResponse clientResponse)
        {
            _modules.ForEach(m => m.OnResponseHandler(clientResponse));
        }

        /// <summary>
        /// Sends an info-only fruit request, an empty PInstantFruitSlotInfo. It goes through the
        /// same validation and module handling as any other fruit request.
        /// </summary>
        public IObservable<PClientResponse> RequestReconnect()
        {
            return Request(
                requestFruit: new PInstantFruitSlotGameRequest()
                {
                    Info = new PInstantFruitSlotInfo(),
                },
            request: null);
        }
        
        /// <summary>
        /// Sends a bare request with only the module set. It carries no token, no transaction id
        /// and no reply checks.
        /// </summary>
        public IObservable<PClientResponse> RequestPin()
        {
            return GameClient.Instance.Request(
                request: new PClientRequest { Module = PModule.PGamesFruitSlot});
        }
    }
}
