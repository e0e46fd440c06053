/*
 * One offered trade duration and the payout it earns.
 */
using System;

namespace TradePlugin.Proxy.Data
{
    public sealed class IntervalPayout
    {
        public TimeSpan Interval { get; set; }

        public PayoutInfo PayoutInfo { get; set; }

        public override string ToString()
        {
            // For example, five minutes at 85 prints as "00:05:00 - 85%".
            return Interval + " - " + PayoutInfo.WinPayout + "%";
        }
    }
}
