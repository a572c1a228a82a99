/*
 * Polls the server for the pilot module and stores the reply in the model. Request sends a ping
 * timestamp and the current player count. ApplyResponse writes the History and Bots lists and
 * passes the echoed ping time to PingHandle.
 */
using System;
using System.Linq;
using SolreTec;
using SolreTec.Common;
using ZalmeNo.Internal.Proto.QuadaNia;
using SolreTec.RocketGame.InternalRocket;
using Debug = ZalmeNo.Log;

namespace RocketGame
{
	public class RocketGameUpdater : GameUpdater
	{
		public override IObservable<PClientResponse> Request()
		{
			return RocketGameClient.Instance.Request(new PPilotGameRequest
			{
				Ping = new PPilotPing()
				{
					Time = (ulong) DateTime.Now.ToFileTime()
				},
				Info = new PPilotInfo()
			}, new PClientRequest(){Module = PModule.PGamesPilot, PlayersCount = new PPlayersCount()
			{
				PlayerCount = (uint) Model.GetInt("PlayersCount", 0)
			}});
		}

		public override void ApplyResponse(PClientResponse res)
		{
			if (res.Pilot == null)
			{
				Log.Warn($"res.Pilot IS NULL {res}");
				return;
			}
			
			var his = res.Pilot.History;
			// An empty history leaves the previous History value in the model, while a present
			// Bots list is stored even if it is empty.
			if (his != null && his.Count > 0)
			{
				Model.Set("History", res.Pilot.History.ToList());
			}
			if (res.Pilot.Bots != null)
			{
				Model.Set("Bots", res.Pilot.Bots.ToList());
			}

			if (res.Pilot.Ping != null)
			{
				PingHandle((long) res.Pilot.Ping.Time);
			}
		}
	}
}
