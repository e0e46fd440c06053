/*
 * Shows the Bootstrapper as its DataContext and keeps Topmost in step with the settings. It opens
 * the update dialog once the window is loaded, and the settings dialog on click.
 */
using System.Windows;
using System.Windows.Data;
using Client.GUI.Base.Data;
using MahApps.Metro.Controls.Dialogs;

namespace Countdown.Client.Views
{
    public partial class MainWindow
    {
        private readonly Bootstrapper _bootstrapper;
        /// <summary>
        /// Created once and reused, so every click shows the same control over the same
        /// SettingsViewModel.
        /// </summary>
        private readonly SettingsControl _settingsControl;

        public MainWindow(Bootstrapper bootstrapper)
        {
            _bootstrapper = bootstrapper;
            _settingsControl = new SettingsControl(bootstrapper.Settings);

            // Answers add trades off the UI thread, under a lock on the collection itself.
            BindingOperations.EnableCollectionSynchronization(bootstrapper.Progress.Trades, bootstrapper.Progress.Trades);
            // Reapplies the settings each time the Settings object is replaced.
            bootstrapper.Settings.PropertyChanged += (s, e) => ApplySettings();

            InitializeComponent();

            DataContext = bootstrapper;
            // Applies the initial settings, as the handler above reacts only to later changes.
            ApplySettings();
            Loaded += OnLoaded;
        }

        private void ApplySettings()
        {
            Topmost = _bootstrapper.Settings.Settings.TopmostType == TopmostType.Always;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Update is set only when the server reported a newer client version.
            if (_bootstrapper.Update != null)
                this.ShowMetroDialogAsync(new UpdateDialog(_bootstrapper.Update));
        }

        private void OnSettingsClick(object sender, RoutedEventArgs routedEventArgs)
        {
            this.ShowMetroDialogAsync(_settingsControl);
        }
    }
}
