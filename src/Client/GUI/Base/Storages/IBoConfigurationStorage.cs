using System;
using System.Collections.Generic;
using TradePlugin.Proxy.Data;

namespace Client.GUI.Base.Storages
{
    public interface IBoConfigurationStorage
    {
        event Action ConfigurationUpdated;

        ClientInfo ClientInfo { get; }

        /// <summary>
        /// The symbols offered for auto trading when isAuto is set, else those offered for manual
        /// trading.
        /// </summary>
        IEnumerable<BoSymbolInfo> GetBoSymbols(bool isAuto);
    }
}
