namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// The direction of a trade, as the trader chooses it.
    /// </summary>
    public enum TradeActionType
    {
        Bid,
        Ask
    }
}
