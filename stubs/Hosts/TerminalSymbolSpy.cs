// Stand-in for the hook into the trading terminal, which is not available here: it reports the symbol
// it is told the terminal's chart selected.
using System;
using Client.GUI.Base.Hooking;

namespace Stubs
{
    public sealed class TerminalSymbolSpy : ISymbolSpy
    {
        public event Action<string> SymbolSelected = s => { };

        public void Select(string symbol)
        {
            SymbolSelected(symbol);
        }
    }
}
