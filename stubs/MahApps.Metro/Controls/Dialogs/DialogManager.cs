// Stand-in for MahApps.Metro's DialogManager, which NuGet does not serve here: it shows a dialog in a
// small window owned by and centred over the given window, instead of in an overlay inside it.
using System.Threading.Tasks;
using System.Windows;

namespace MahApps.Metro.Controls.Dialogs
{
    public static class DialogManager
    {
        public static Task ShowMetroDialogAsync(this MetroWindow window, BaseMetroDialog dialog)
        {
            if (dialog.Host != null)
                return Task.CompletedTask;

            var host = new Window
            {
                Owner = window,
                Title = window.Title,
                Content = dialog,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            // Frees the dialog, so that it can be shown again after its window was closed by any means.
            host.Closed += (s, e) =>
            {
                host.Content = null;
                dialog.Host = null;
            };
            dialog.Host = host;
            host.Show();
            return Task.CompletedTask;
        }

        public static Task HideMetroDialogAsync(this MetroWindow window, BaseMetroDialog dialog)
        {
            dialog.Host?.Close();
            return Task.CompletedTask;
        }
    }
}
