// Stand-in for MahApps.Metro's BaseMetroDialog, which NuGet does not serve here: content shown by DialogManager.
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
    public abstract class BaseMetroDialog : ContentControl
    {
        /// <summary>
        /// The window the dialog is shown in while it is open; null while it is hidden.
        /// </summary>
        internal Window Host { get; set; }
    }
}
