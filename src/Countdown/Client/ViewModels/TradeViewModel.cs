using System;
using Client.GUI.Base.Extensions;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// An accepted trade, counting down from the request's Created over its Interval.
    /// </summary>
    public sealed class TradeViewModel
    {
        private readonly DateTime _created;

        public TradeViewModel(BoRequest request)
        {
            _created = request.Created;
            Interval = request.Interval;
            Text = request.ToStringLocalized();
        }

        public string Text { get; private set; }

        public TimeSpan Interval { get; private set; }

        public TimeSpan Elapsed => DateTime.Now - _created;

        public TimeSpan Remaining => Interval - Elapsed;
    }
}
