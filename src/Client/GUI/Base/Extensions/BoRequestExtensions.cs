using Client.GUI.Base.Properties;
using TradePlugin.Proxy.Data;

namespace Client.GUI.Base.Extensions
{
    public static class BoRequestExtensions
    {
        /// <summary>
        /// The request as the trader reads it, in the user's language.
        /// </summary>
        public static string ToStringLocalized(this BoRequest request)
        {
            var action = request.Action == TradeAction.Bid ? Translations.Bid : Translations.Ask;

            return string.Format(Translations.Request, action, request.Symbol, request.Amount, request.Interval,
                                 request.WinPayout, request.Deviation);
        }
    }
}
