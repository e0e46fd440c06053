/*
 * Looks up the Ask and Bid strings from this assembly's Translations resources through one shared
 * ResourceManager, on every get.
 */
using System.Resources;

namespace Countdown.Client.Properties
{
    /// <summary>
    /// The strings of Translations.resx.
    /// </summary>
    public static class Translations
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(Translations));

        public static string Ask => ResourceManager.GetString(nameof(Ask));

        public static string Bid => ResourceManager.GetString(nameof(Bid));
    }
}
