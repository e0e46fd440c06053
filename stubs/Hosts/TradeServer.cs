// Stand-in for the trade server that the client reaches through the TradePlugin proxy; the real server
// is not available here. It offers a fixed account and symbols, sends quotes that move on a timer and
// checks each request against what it offered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Shared.Public;
using TradePlugin.Proxy.Data;

namespace Stubs
{
    public sealed class TradeServer
    {
        private readonly Dictionary<string, decimal> _bids = new Dictionary<string, decimal>
        {
            { "EURUSD", 1.08500m }, { "GBPUSD", 1.27000m }, { "USDJPY", 151.200m }
        };
        private readonly Random _random = new Random();
        private Timer _timer;

        public TradeServer()
        {
            ClientInfo = new ClientInfo { AccountInfo = new AccountInfo { Currency = "USD" }, ClientVersion = new Version(1, 1) };
            Symbols = new List<BoSymbolInfo>
            {
                CreateSymbol("EURUSD", true, true),
                CreateSymbol("GBPUSD", true, false),
                CreateSymbol("USDJPY", false, true)
            };
            SymbolNames = new Dictionary<string, string>
            {
                { "EURUSD", "Euro / US Dollar" }, { "GBPUSD", "Pound / US Dollar" }, { "USDJPY", "US Dollar / Yen" }
            };
        }

        public event Action<BoQuote> QuoteSent = q => { };

        public event Action<BoRequestCallback> RequestAnswered = c => { };

        public ClientInfo ClientInfo { get; private set; }

        public List<BoSymbolInfo> Symbols { get; private set; }

        public Dictionary<string, string> SymbolNames { get; private set; }

        /// <summary>
        /// Starts sending a quote of every symbol each second.
        /// </summary>
        public void Start()
        {
            _timer = new Timer(s => SendQuotes(), null, 0, 1000);
        }

        /// <summary>
        /// Answers the request a moment later, on another thread.
        /// </summary>
        public void Send(BoRequest request)
        {
            Task.Delay(200).ContinueWith(t => RequestAnswered(Check(request)));
        }

        private BoRequestCallback Check(BoRequest request)
        {
            var symbol = Symbols.FirstOrDefault(s => s.Name == request.Symbol && (request.IsAuto ? s.IsAuto : s.IsManual));
            if (symbol == null)
                return BoRequestCallback.CreateError(request.Guid, RetCodes.InvalidSymbol, "The symbol is not offered.");

            var interval = symbol.Intervals.FirstOrDefault(i => i.Interval == request.Interval);
            if (interval == null)
                return BoRequestCallback.CreateError(request.Guid, RetCodes.InvalidInterval, "The interval is not offered.");

            if (interval.PayoutInfo.WinPayout != request.WinPayout)
                return BoRequestCallback.CreateError(request.Guid, RetCodes.InvalidPayout, "The payout has changed.");

            var amount = symbol.AmountInfo;
            if (request.Amount < amount.Min || request.Amount > amount.Max || (request.Amount - amount.Min) % amount.Step != 0)
                return BoRequestCallback.CreateError(request.Guid, RetCodes.InvalidAmount, "The stake is not allowed.");

            return BoRequestCallback.CreateSuccess(request.Guid);
        }

        private void SendQuotes()
        {
            List<BoQuote> quotes;
            lock (_bids)
            {
                foreach (var symbol in _bids.Keys.ToList())
                    _bids[symbol] += _bids[symbol] * (_random.Next(-5, 6) / 100000m);

                quotes = _bids.Select(b => new BoQuote { Symbol = b.Key, Bid = Math.Round(b.Value, 5) }).ToList();
            }

            quotes.ForEach(QuoteSent);
        }

        private static BoSymbolInfo CreateSymbol(string name, bool isManual, bool isAuto)
        {
            return new BoSymbolInfo
            {
                Name = name,
                IsManual = isManual,
                IsAuto = isAuto,
                AmountInfo = new AmountInfo { Min = 10, Max = 1000, Step = 5 },
                Intervals = new List<IntervalPayout>
                {
                    new IntervalPayout { Interval = TimeSpan.FromMinutes(1), PayoutInfo = new PayoutInfo { WinPayout = 80 } },
                    new IntervalPayout { Interval = TimeSpan.FromMinutes(5), PayoutInfo = new PayoutInfo { WinPayout = 85 } }
                }
            };
        }
    }
}
