/*
 * Holds the Settings object. Only replacing it whole raises PropertyChanged, which MainWindow uses
 * to reapply Topmost; changing a field inside it does not.
 */
using Client.GUI.Base.Data;
using Client.GUI.Base.Models;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// Holds the settings in force.
    /// </summary>
    public sealed class SettingsViewModel : BindableBaseExt, ISettingsViewModel
    {
        private Settings _settings = new Settings();

        public Settings Settings
        {
            get { return _settings; }
            set { SetProperty(ref _settings, value); }
        }
    }
}
