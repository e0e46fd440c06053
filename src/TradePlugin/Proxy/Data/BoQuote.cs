/*
 * A price update for one symbol, carrying only its bid.
 */
namespace TradePlugin.Proxy.Data
{
    public sealed class BoQuote
    {
        public string Symbol { get; set; }

        public decimal Bid { get; set; }
    }
}
