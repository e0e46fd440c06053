/*
 * Holds the configuration the server sent last. Update swaps the client info and the whole symbol
 * list before it raises ConfigurationUpdated, so handlers see both new values. GetBoSymbols
 * filters that list on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TradePlugin.Proxy.Data;

namespace Client.GUI.Base.Storages
{
    /// <summary>
    /// Keeps the account and the binary-option symbols that the server sent last.
    /// </summary>
    public sealed class BoConfigurationStorage : IBoConfigurationStorage
    {
        private List<BoSymbolInfo> _symbols = new List<BoSymbolInfo>();

        public event Action ConfigurationUpdated = () => { };

        public ClientInfo ClientInfo { get; private set; }

        public IEnumerable<BoSymbolInfo> GetBoSymbols(bool isAuto)
        {
            // Returns a new list, so a later Update that swaps _symbols does not change what a
            // caller already holds.
            return _symbols.Where(s => isAuto ? s.IsAuto : s.IsManual).ToList();
        }

        public void Update(ClientInfo clientInfo, IEnumerable<BoSymbolInfo> symbols)
        {
            ClientInfo = clientInfo;
            _symbols = symbols.ToList();
            ConfigurationUpdated();
        }
    }
}
