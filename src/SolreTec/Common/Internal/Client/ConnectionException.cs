/*
 * An exception that carries the connection result a response reported. GameClient.Request raises
 * it for the Failed and DuplicateConnection results.
 */
using System;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace SolreTec.Common.Internal.Client
{
    public class ConnectionException : Exception
    {
        public PResult ResultConnection { get; }

        public ConnectionException(PResult resultConnection) : base($"Connection {resultConnection}")
        {
            ResultConnection = resultConnection;
        }
    }
}
