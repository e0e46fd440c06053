/*
 * A panel whose only code-behind state is the IActionViewModel passed in through the ViewModel
 * dependency property, which defaults to null. The constructor does nothing beyond loading the
 * markup.
 */
using System.Windows;
using Countdown.Client.ViewModels;

namespace Countdown.Client.Views.UserControls
{
    /// <summary>
    ///     Interaction logic for SelectionPanel.xaml
    /// </summary>
    public partial class SelectionPanel
    {
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel), typeof(IActionViewModel), typeof(SelectionPanel), new PropertyMetadata(default(IActionViewModel)));

        public IActionViewModel ViewModel {
            get { return (IActionViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        public SelectionPanel()
        {
            InitializeComponent();
        }
    }
}
