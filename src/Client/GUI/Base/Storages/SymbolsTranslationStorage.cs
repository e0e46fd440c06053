using System;
using System.Collections.Generic;

namespace Client.GUI.Base.Storages
{
    /// <summary>
    /// Keeps the symbols' display names that the server sent last.
    /// </summary>
    public sealed class SymbolsTranslationStorage : ISymbolsTranslationStorage
    {
        public event Action ConfigurationUpdated = () => { };

        public IDictionary<string, string> SymbolsDictionary { get; private set; }

        public void Update(IDictionary<string, string> symbolsDictionary)
        {
            SymbolsDictionary = new Dictionary<string, string>(symbolsDictionary);
            ConfigurationUpdated();
        }
    }
}
