/*
 * Carries both versions for the update dialog. CloseCommand raises RequestClose with this view
 * model as sender, and the empty default handler lets it fire with no subscribers.
 */
using System;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// Tells the trader that a newer client version is available.
    /// </summary>
    public sealed class UpdateViewModel
    {
        public UpdateViewModel(Version currentVersion, Version newVersion)
        {
            CurrentVersion = currentVersion;
            NewVersion = newVersion;
            CloseCommand = new DelegateCommand(() => RequestClose(this, EventArgs.Empty));
        }

        public event EventHandler RequestClose = (s, e) => { };

        public Version CurrentVersion { get; private set; }

        public Version NewVersion { get; private set; }

        public ICommand CloseCommand { get; private set; }
    }
}
