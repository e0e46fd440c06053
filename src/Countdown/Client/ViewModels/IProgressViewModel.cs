using System;
using System.Threading.Tasks;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.ViewModels
{
    public interface IProgressViewModel
    {
        /// <summary>
        /// Asks the trader to confirm text; true when confirmed.
        /// </summary>
        Task<bool> Confirm(string text);

        void ShowProgress(Guid guid, string text);

        /// <summary>
        /// Ends the progress of request, which may be null, and shows the answer.
        /// </summary>
        void Callback(BoRequest request, BoRequestCallback callback);
    }
}
