using System;
using System.Collections.Generic;

namespace Client.GUI.Base.Storages
{
    public interface ISymbolsTranslationStorage
    {
        event Action ConfigurationUpdated;

        /// <summary>
        /// Display names by symbol name; null until the server sends them.
        /// </summary>
        IDictionary<string, string> SymbolsDictionary { get; }
    }
}
