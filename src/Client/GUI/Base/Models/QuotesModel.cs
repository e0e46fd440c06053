using System;
using TradePlugin.Proxy.Data;

namespace Client.GUI.Base.Models
{
    /// <summary>
    /// Hands on the quotes that the server sends.
    /// </summary>
    public sealed class QuotesModel
    {
        public event Action<BoQuote> QuotesUpdated = q => { };

        public void Update(BoQuote quote)
        {
            QuotesUpdated(quote);
        }
    }
}
