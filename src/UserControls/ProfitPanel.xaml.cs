/*
 * A display control that receives the stake amount, the chosen payout interval and the account
 * currency through three dependency properties. The code-behind only registers and wraps these
 * properties, with no change callbacks or calculations, and the constructor only loads the markup.
 */
using System.Windows;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.Views.UserControls
{
    /// <summary>
    ///     Interaction logic for ProfitPanel.xaml
    /// </summary>
    public partial class ProfitPanel
    {
        public static readonly DependencyProperty AmountProperty = DependencyProperty.Register(
            "Amount", typeof(double), typeof(ProfitPanel), new PropertyMetadata(default(double)));

        /// <summary>
        /// IntervalPayout is a reference type, so the default is null until a binding supplies one.
        /// </summary>
        public static readonly DependencyProperty IntervalPayoutProperty = DependencyProperty.Register(
            "IntervalPayout", typeof(IntervalPayout), typeof (ProfitPanel), new PropertyMetadata(default(IntervalPayout)));

        public static readonly DependencyProperty CurrencyProperty = DependencyProperty.Register(
            "Currency", typeof(string), typeof(ProfitPanel), new PropertyMetadata(default(string)));

        public double Amount
        {
            get { return (double)GetValue(AmountProperty); }
            set { SetValue(AmountProperty, value); }
        }

        public IntervalPayout IntervalPayout
        {
            get { return (IntervalPayout)GetValue(IntervalPayoutProperty); }
            set { SetValue(IntervalPayoutProperty, value); }
        }

        public string Currency
        {
            get { return (string) GetValue(CurrencyProperty); }
            set { SetValue(CurrencyProperty, value); }
        }

        public ProfitPanel()
        {
            InitializeComponent();
        }
    }
}
