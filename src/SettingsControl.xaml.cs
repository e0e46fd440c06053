/*
 * Edits the two settings held by an ISettingsViewModel inside a Metro dialog. When the control
 * loads, it copies the view model's current settings into its own dependency properties, and the
 * XAML controls change only those copies. Save builds a new Settings object from them, writes it
 * back and hides the dialog, while Cancel only hides it. Because edits stay on this control until
 * Save, cancelling leaves the view model untouched.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Client.GUI.Base.Data;
using Countdown.Client.ViewModels;
using Microsoft.Expression.Interactivity.Core;
using MahApps.Metro.Controls.Dialogs;

namespace Countdown.Client.Views
{
    public partial class SettingsControl
    {
        public static readonly DependencyProperty TopmostTypeProperty = DependencyProperty.Register(
            "TopmostType", typeof (TopmostType), typeof (SettingsControl),
            new PropertyMetadata(default(TopmostType)));

        public static readonly DependencyProperty OneClickEnabledProperty = DependencyProperty.Register(
            "OneClickEnabled", typeof (bool), typeof (SettingsControl), new PropertyMetadata(default(bool)));

        private readonly ISettingsViewModel _viewModel;

        public SettingsControl(ISettingsViewModel vm)
        {
            _viewModel = vm;
            // The commands are created before InitializeComponent, so any binding the XAML makes
            // to Save or Cancel already finds them set.
            Save = new ActionCommand(OnSave);
            Cancel = new ActionCommand(OnCancel);

            Loaded += OnLoaded;

            InitializeComponent();
        }

        public TopmostType[] TopmostTypes
        {
            // Builds a new array of every TopmostType value each time it is read.
            get { return System.Enum.GetValues(typeof (TopmostType)).Cast<TopmostType>().ToArray(); }
        }

        public TopmostType TopmostType
        {
            get { return (TopmostType) GetValue(TopmostTypeProperty); }
            set { SetValue(TopmostTypeProperty, value); }
        }

        public bool OneClickEnabled
        {
            get { return (bool) GetValue(OneClickEnabledProperty); }
            set { SetValue(OneClickEnabledProperty, value); }
        }

        public ICommand Save { get; private set; }

        public ICommand Cancel { get; private set; }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The values are copied on every Loaded, so showing the control again drops unsaved
            // edits and shows the view model's current values.
            var settings = _viewModel.Settings;
            OneClickEnabled = settings.OneClickEnabled;
            TopmostType = settings.TopmostType;
        }

        private void OnCancel()
        {
            // The hide task is not awaited, and the cast requires the application's main window to
            // be a MainWindow.
            DialogManager.HideMetroDialogAsync((MainWindow) Application.Current.MainWindow, this);
        }

        private void OnSave()
        {
            // A new Settings object is assigned, so the change goes through the view model's
            // Settings setter instead of editing the object it already holds.
            var settings = new Settings
            {
                OneClickEnabled = OneClickEnabled,
                TopmostType = TopmostType
            };
            _viewModel.Settings = settings;
            DialogManager.HideMetroDialogAsync((MainWindow) Application.Current.MainWindow, this);
        }
    }
}
