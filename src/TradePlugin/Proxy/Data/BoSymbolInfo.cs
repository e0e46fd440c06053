using System.Collections.Generic;

namespace TradePlugin.Proxy.Data
{
    /// <summary>
    /// A binary-option symbol as the server offers it.
    /// </summary>
    public sealed class BoSymbolInfo
    {
        public string Name { get; set; }

        public List<IntervalPayout> Intervals { get; set; }

        public AmountInfo AmountInfo { get; set; }

        public bool IsManual { get; set; }

        public bool IsAuto { get; set; }
    }
}
