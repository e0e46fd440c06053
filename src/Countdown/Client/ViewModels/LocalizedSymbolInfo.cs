using TradePlugin.Proxy.Data;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// A symbol with the name shown to the trader. Two are equal when their symbols have the same name,
    /// so that a choice survives a new list of symbols.
    /// </summary>
    public sealed class LocalizedSymbolInfo
    {
        public LocalizedSymbolInfo(BoSymbolInfo configuration)
        {
            Configuration = configuration;
        }

        public BoSymbolInfo Configuration { get; private set; }

        public string LocalizedName { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as LocalizedSymbolInfo;
            return other != null && other.Configuration.Name == Configuration.Name;
        }

        public override int GetHashCode()
        {
            return Configuration.Name.GetHashCode();
        }

        public override string ToString()
        {
            return LocalizedName ?? Configuration.Name;
        }
    }
}
