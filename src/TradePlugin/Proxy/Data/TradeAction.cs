/*
 * The direction sent to the server, shown by localized name in BoRequestExtensions.
 */
namespace TradePlugin.Proxy.Data
{
    public enum TradeAction
    {
        Bid,
        Ask
    }
}
