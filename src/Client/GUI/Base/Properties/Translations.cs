/*
 * Looks up localized strings by property name from the Translations resources, through one shared
 * ResourceManager. Each property fetches its string again on every get.
 */
using System.Resources;

namespace Client.GUI.Base.Properties
{
    /// <summary>
    /// The strings of Translations.resx.
    /// </summary>
    public static class Translations
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(Translations));

        public static string InvalidData => ResourceManager.GetString(nameof(InvalidData));

        public static string Bid => ResourceManager.GetString(nameof(Bid));

        public static string Ask => ResourceManager.GetString(nameof(Ask));

        /// <summary>
        /// A format string that ToStringLocalized fills with action, symbol, amount, interval,
        /// payout and deviation as arguments 0 to 5.
        /// </summary>
        public static string Request => ResourceManager.GetString(nameof(Request));
    }
}
