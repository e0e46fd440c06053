using System;

namespace Client.GUI.Base.Hooking
{
    /// <summary>
    /// Watches the trading terminal and reports the symbol of the chart selected there.
    /// </summary>
    public interface ISymbolSpy
    {
        event Action<string> SymbolSelected;
    }
}
