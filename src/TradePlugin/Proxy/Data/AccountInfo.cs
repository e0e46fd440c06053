/*
 * Account data sent by the server, holding the account's currency.
 */
namespace TradePlugin.Proxy.Data
{
    public sealed class AccountInfo
    {
        public string Currency { get; set; }
    }
}
