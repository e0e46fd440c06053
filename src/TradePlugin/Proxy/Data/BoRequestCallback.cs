/*
 * The server's answer, matched to its request by Guid. Only the two factories set its values; a
 * success carries RetCodes.Ok and no Message.
 */
using System;
using Shared.Public;

namespace TradePlugin.Proxy.Data
{
    /// <summary>
    /// The server's answer to a BoRequest.
    /// </summary>
    public sealed class BoRequestCallback
    {
        public Guid Guid { get; private set; }

        public RetCodes RetCode { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Any code other than Ok counts as failure, and ProgressViewModel then shows Message.
        /// </summary>
        public bool IsSuccess => RetCode == RetCodes.Ok;

        public static BoRequestCallback CreateSuccess(Guid guid)
        {
            return new BoRequestCallback { Guid = guid, RetCode = RetCodes.Ok };
        }

        public static BoRequestCallback CreateError(Guid guid, RetCodes retCode, string message)
        {
            return new BoRequestCallback { Guid = guid, RetCode = retCode, Message = message };
        }
    }
}
