/*
 * Init state for the table: it requests the game info from the server and reports the game ready
 * only after the load-complete event has arrived.
 */
using System;
using FruitSlots._SRC.Data;
using SolreTec;
using SolreTec.Common.SingleGames;
using ZalmeNo.FSM;
using FruitSlots.InternalFruit;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using UniRx;

namespace FruitSlots._SRC.FSM_Fruit
{
    [State("Init", false)]
    public class SInitFruit : SInit
    {
        private bool _loadComplete;
        
        [Bind]
        protected void OnLoadComplete()
        {
            _loadComplete = true;
        }
        
        public override void RequestGameInfo()
        {
            FruitGameClient.Instance.Request(new PInstantFruitSlotGameRequest { Info = new PInstantFruitSlotInfo() })
                .Select(res =>
                {
                    // Throwing inside Select sends a response without Info down the error path, so
                    // InfoApplied is set only for a usable reply.
                    if(res.InstantFruitSlot.Info == null)
                        throw new NullReferenceException("Info is NULL");
                    return res;
                })
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    InfoApplied = true;
                    InfoRequested = false;
                }, error =>
                {
                    // The request flag is cleared on failure too, so it does not stay set after a
                    // failed reply.
                    InfoRequested = false;
                    Log.Error(error);
                });
        }

        public override bool CheckGameReady()
        {
            return _loadComplete;
        }
    }
}
