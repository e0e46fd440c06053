using System;

namespace TradePlugin.Proxy.Data
{
    public sealed class ClientInfo
    {
        public AccountInfo AccountInfo { get; set; }

        /// <summary>
        /// The newest version of the client that the server knows of.
        /// </summary>
        public Version ClientVersion { get; set; }
    }
}
