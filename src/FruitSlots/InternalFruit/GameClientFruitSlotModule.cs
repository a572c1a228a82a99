/*
 * Copies the fruit-slot section of a server response into the client's settings and info. Only the
 * parts present in that response are applied, so a reply that lacks info, jackpots or states
 * leaves the earlier values in place.
 */
using System.Linq;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace FruitSlots.InternalFruit
{
    public class GameClientFruitSlotModule : AGameClientModule
    {
        public override void OnResponseHandler(PClientResponse res)
        {
            // The base handler runs first for every response, including ones without a fruit-slot
            // section.
            base.OnResponseHandler(res);

            if (res.InstantFruitSlot == null)
                return;
            
            if(res.InstantFruitSlot.Info != null)
            {
                UpdateInfo(res.InstantFruitSlot.Info.StateName, 
                    res.InstantFruitSlot.Info.ValueFormat,
                    res.InstantFruitSlot.Info.Language);
                
                // The banner URL is stored under the "VideoUrl" key.
                Settings.Model.Set("VideoUrl", res.InstantFruitSlot.Info.BannerUrl);
                
                UpdateFlags(res.InstantFruitSlot.Info.DisableLogo);
                
                // The bet arrives as a wider numeric type and is cast to int for the "BetCost"
                // setting.
                Settings.Model.Set("BetCost", (int)res.InstantFruitSlot.Info.Bet);
                
            }
            
            if(res.InstantFruitSlot.Jackpots != null)
                UpdateJackpot(res.InstantFruitSlot.Jackpots.Jackpots.ToList());

            if(res.InstantFruitSlot.States != null)
            {
                Settings.Model.Set("States", res.InstantFruitSlot.States);
                
            }
        }
    }
}
