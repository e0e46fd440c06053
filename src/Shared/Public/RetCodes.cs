namespace Shared.Public
{
    /// <summary>
    /// Result codes of a trade request.
    /// </summary>
    public enum RetCodes
    {
        Ok,
        InvalidData,
        InvalidSymbol,
        InvalidInterval,
        InvalidPayout,
        InvalidAmount
    }
}
