/*
 * Plays the community jackpot animation when a pilot event carries one. Only entries whose token
 * matches this client's token are kept, and each winner's amount is hidden behind a negative
 * balance offset until the UFO drop finishes showing that player's text, after which the displayed
 * balance is set to the real one.
 */
using System.Linq;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Base;
using ZalmeNo.Model;
using SolreTec.Common.Internal.Client;
using UnityEngine;

namespace RocketGame {
  public class CommunityJackpotView : MonoBehaviourExtBind {
    [SerializeField] private UFODrop UFO;
    
    [Bind]
    protected virtual void OnPilotEvent(PPilotEvent ev) {
      if (ev.CommunityJackpot != null)
        PlayCommunityJackpot(ev.CommunityJackpot);
    }
    
    [Bind]
    protected void UfoDropTextShowDone(uint player) {
			Model.Set($"P{player}BalanceOffset", 0L);
			Model.Set($"P{player}Balance", Model.GetLong($"P{player}BalanceReal", 0L));
    }
    
    private void PlayCommunityJackpot(
        PPilotEventCommunityJackpot communityJackpot
      ) {
			Log.Info($"CommunityJackpotController.PlayCommunityJackpot: {communityJackpot}");

			var foundJackpots = communityJackpot.Jackpots.Where(j => j.Token.Equals(GameClient.Instance.Token)).ToList();
			var playersData = new UFODrop.UFOPlData[foundJackpots.Count];
			for(var i = 0; i < foundJackpots.Count; ++i) {
				playersData[i].PlayerID = foundJackpots[i].Place;
				playersData[i].Amount = foundJackpots[i].Amount;
			  // The offset cancels the credited amount on screen until UfoDropTextShowDone resets
			  // it to 0.
			  Model.SilentSet($"P{playersData[i].PlayerID}BalanceOffset", -playersData[i].Amount);
			}
			UFO.Init(playersData);
		}
  }
}
