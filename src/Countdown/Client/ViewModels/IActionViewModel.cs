using System.Collections.Generic;
using System.Windows.Input;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// The trade selection and the Bid and Ask commands that the main window and SelectionPanel show.
    /// </summary>
    public interface IActionViewModel
    {
        List<LocalizedSymbolInfo> Symbols { get; }

        LocalizedSymbolInfo SelectedSymbol { get; set; }

        IntervalPayout SelectedInterval { get; set; }

        double SelectedAmount { get; set; }

        int SelectedDeviation { get; set; }

        int DeviationInterval { get; }

        decimal CurrentPrice { get; }

        decimal Profit { get; }

        string Currency { get; }

        bool IsAuto { get; set; }

        ICommand BidCommand { get; }

        ICommand AskCommand { get; }

        void Callback(BoRequest request, BoRequestCallback callback);
    }
}
