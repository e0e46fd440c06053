/*
 * Shows an UpdateViewModel as a Metro dialog on the main window and hides that dialog, without
 * awaiting, each time the view model raises RequestClose.
 */
using System.Windows;
using Countdown.Client.ViewModels;
using MahApps.Metro.Controls.Dialogs;

namespace Countdown.Client.Views
{
    public partial class UpdateDialog
    {
        public UpdateDialog(UpdateViewModel viewModel)
        {
            viewModel.RequestClose += (s, e) => Close();

            InitializeComponent();

            DataContext = viewModel;
        }

        private void Close()
        {
            DialogManager.HideMetroDialogAsync((MainWindow) Application.Current.MainWindow, this);
        }
    }
}
