/*
 * A trade request that is normally built through Create, which gives it a fresh Guid and the local
 * time. OrdersModel and ProgressViewModel match the server's answer to the request by that Guid.
 * Every value except Created is fixed once the request is made.
 */
using System;

namespace TradePlugin.Proxy.Data
{
    /// <summary>
    /// A request to open a binary-option trade.
    /// </summary>
    public sealed class BoRequest
    {
        public Guid Guid { get; private set; }

        public TradeAction Action { get; private set; }

        public decimal Amount { get; private set; }

        public string Symbol { get; private set; }

        public TimeSpan Interval { get; private set; }

        public decimal WinPayout { get; private set; }

        /// <summary>
        /// The price deviation the trader accepts, in points.
        /// </summary>
        public int Deviation { get; private set; }

        public bool IsAuto { get; private set; }

        /// <summary>
        /// Settable from outside, unlike the rest; TradeViewModel counts down from it.
        /// </summary>
        public DateTime Created { get; set; }

        public static BoRequest Create(TradeAction action, decimal amount, string symbol, TimeSpan interval,
                                       decimal winPayout, int deviation, bool isAuto)
        {
            return new BoRequest
            {
                Guid = Guid.NewGuid(),
                Action = action,
                Amount = amount,
                Symbol = symbol,
                Interval = interval,
                WinPayout = winPayout,
                Deviation = deviation,
                IsAuto = isAuto,
                Created = DateTime.Now
            };
        }

        /// <summary>
        /// One log line per request, with Created in round-trip O format and the payout followed by
        /// a percent sign, so 85 prints as payout 85%.
        /// </summary>
        public override string ToString()
        {
            return $"{Guid} {Action} {Symbol} amount {Amount} interval {Interval} payout {WinPayout}% deviation {Deviation} auto {IsAuto} created {Created:O}";
        }
    }
}
