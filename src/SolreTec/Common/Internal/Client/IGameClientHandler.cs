/*
 * The callbacks a game scene registers with GameClient: it supplies the PIN and reconnect requests
 * and handles server pushes.
 */
using System;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace SolreTec.Common.Internal.Client
{
    public interface IGameClientHandler
    {
        IObservable<PClientResponse> RequestReconnect();
        IObservable<PClientResponse> RequestPin();
        void ResponseHandle(PClientResponse clientResponse);
    }
}
