using SolreTec.Common.Internal.Client;
using SolreTec.SingleGameCommon.Balances;
using ZalmeNo.Internal.Proto.QuadaNia;
using UnityEngine;

namespace SolreTec.Common.Internal.LocalServer
{
    // In-process game server: while one is in the scene, GameClient sends every request to it.
    public abstract class AGameLocalServer : MonoBehaviour
    {
        private const uint Places = 8;
        private const ulong StartBalance = 100000;

        public BalanceHolder Balances = new BalanceHolder();

        // pushes state to the client as a TCP server would
        protected GameTcpClient.DReceiveDelegate OnReceiveEvent;

        public abstract PClientResponse RequestHandle(PClientRequest request);

        protected virtual void Awake()
        {
            for (uint place = 1; place <= Places; place++)
                Balances.Balances.SaveData(place, new PBalance { Place = place, Value = StartBalance });
            OnReceiveEvent = GameClient.Instance.ReceivePush;
            GameClient.Instance.LocalServer = this;
        }

        protected void OnDestroy()
        {
            if (GameClient.Instance.LocalServer == this)
                GameClient.Instance.LocalServer = null;
        }
    }
}
