namespace TradePlugin.Proxy.Data
{
    /// <summary>
    /// Stake limits of a symbol: a stake lies between Min and Max, on a multiple of Step above Min.
    /// </summary>
    public sealed class AmountInfo
    {
        public decimal Min { get; set; }

        public decimal Max { get; set; }

        public decimal Step { get; set; }
    }
}
