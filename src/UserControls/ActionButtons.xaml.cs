/*
 * Gives a pair of ask and bid buttons, defined in XAML, a price, two commands and an optional
 * label prefix as dependency properties. Once the control has loaded, a non-empty prefix is put in
 * front of the translated Ask and Bid texts to relabel the buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Countdown.Client.Properties;

namespace Countdown.Client.Views.UserControls
{
    public partial class ActionButtons
    {
        public static readonly DependencyProperty CurrentPriceProperty = DependencyProperty.Register(
            "CurrentPrice", typeof(decimal), typeof(ActionButtons), new PropertyMetadata(default(decimal)));

        /// <summary>
        /// Both command properties default to null until a value is set.
        /// </summary>
        public static readonly DependencyProperty BidCommandProperty = DependencyProperty.Register(
            "BidCommand", typeof(ICommand), typeof(ActionButtons), new PropertyMetadata(null));

        public static readonly DependencyProperty AskCommandProperty = DependencyProperty.Register(
            "AskCommand", typeof(ICommand), typeof(ActionButtons), new PropertyMetadata(null));

        public static readonly DependencyProperty PrefixProperty = DependencyProperty.Register(
            "Prefix", typeof(string), typeof(ActionButtons), new PropertyMetadata(default(string)));

        public ActionButtons()
        {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        public decimal CurrentPrice
        {
            get { return (decimal) GetValue(CurrentPriceProperty); }
            set { SetValue(CurrentPriceProperty, value); }
        }

        public ICommand BidCommand
        {
            get { return (ICommand)GetValue(BidCommandProperty); }
            set { SetValue(BidCommandProperty, value); }
        }

        public ICommand AskCommand
        {
            get { return (ICommand)GetValue(AskCommandProperty); }
            set { SetValue(AskCommandProperty, value); }
        }

        public string Prefix
        {
            get { return (string)GetValue(PrefixProperty); }
            set { SetValue(PrefixProperty, value); }
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The prefix is applied only when Loaded fires, so a later change to Prefix shows only
            // after the next load. For example, Prefix "X" gives "X " plus the Ask and Bid
            // translations, and a null or empty prefix keeps the XAML content.
            if (!string.IsNullOrEmpty(Prefix))
            {
                AskButton.Content = Prefix + " " + Translations.Ask;
                BidButton.Content = Prefix + " " + Translations.Bid;
            }
        }
    }
}
