/*
 * Supplies the fruit game's periodic update request, with balance updating turned off in Awake.
 * Each update sends an info-only fruit-slot request through the fruit client. ApplyResponse only
 * logs a warning when a response arrives without a fruit-slot section.
 */
using FruitSlots.InternalFruit;
using SolreTec;
using SolreTec.Common;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace FruitSlots._SRC
{
    public class FruitGameUpdater : GameUpdater
    {
        [OnAwake]
        protected void AwakeThis()
        {
            UpdateBalance = false;
        }
        
        public override System.IObservable<PClientResponse> Request()
        {
            // The request goes through FruitGameClient, so replies are checked and passed to its
            // modules before they reach ApplyResponse.
            return FruitGameClient.Instance.Request(requestFruit: new PInstantFruitSlotGameRequest()
            {
                Info = new PInstantFruitSlotInfo(),
            });
        }

        public override void ApplyResponse(PClientResponse res)
        {
            if (res.InstantFruitSlot == null)
            {
                Log.Warn($"res.FruitSlots IS NULL {res}");
                return;
            }
        }
    }
}
