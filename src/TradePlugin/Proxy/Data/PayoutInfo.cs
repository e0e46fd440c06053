namespace TradePlugin.Proxy.Data
{
    public sealed class PayoutInfo
    {
        /// <summary>
        /// Payout of a won trade, in percent of the stake.
        /// </summary>
        public decimal WinPayout { get; set; }
    }
}
