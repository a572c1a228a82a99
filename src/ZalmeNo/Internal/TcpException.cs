/*
 * Exceptions for the TCP layer: a general one with an error kind, a game one carrying a status of
 * any type, and one for a lost connection.
 */
using System;

namespace ZalmeNo.Internal
{
    public enum ETcpExceptionType
    {
        Connect,
        RequestIsNull,
        ResponseIsNull
    }

    public class TcpException : Exception
    {
        public ETcpExceptionType ErrorType { get; }

        /// <summary>
        /// ErrorType stays at its default, Connect, with this constructor.
        /// </summary>
        public TcpException(string message) : base(message)
        {
        }

        public TcpException(ETcpExceptionType errorType, string message) : base(message)
        {
            ErrorType = errorType;
        }
    }

    public class GameTcpException<TStatus> : TcpException
    {
        public TStatus Status { get; }

        /// <summary>
        /// The message is the status, a space, then the text: status Timeout and "late" give
        /// "Timeout late".
        /// </summary>
        public GameTcpException(TStatus status, string message) : base($"{status} {message}")
        {
            Status = status;
        }
    }

    public class DisconnectException : Exception
    {
        public DisconnectException() : base("Disconnected")
        {
        }
    }
}
