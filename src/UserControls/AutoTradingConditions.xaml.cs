/*
 * Holds an AutoTradeViewModel, an amount and an IntervalPayout as dependency properties so that
 * this control's XAML can bind to them. No logic runs beyond InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Countdown.Client.ViewModels;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.Views.UserControls
{
    public partial class AutoTradingConditions
    {
        /// <summary>
        /// The view model arrives through this property rather than a constructor argument and
        /// stays null until it is set.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            "ViewModel", typeof (AutoTradeViewModel), typeof (AutoTradingConditions), new PropertyMetadata(default(AutoTradeViewModel)));

        /// <summary>
        /// Amount is a double that defaults to 0, unlike the decimal price in ActionButtons.
        /// </summary>
        public static readonly DependencyProperty AmountProperty = DependencyProperty.Register(
            "Amount", typeof(double), typeof(AutoTradingConditions), new PropertyMetadata(default(double)));

        /// <summary>
        /// IntervalPayout starts at its type's default value, which is null if the type is a
        /// reference type.
        /// </summary>
        public static readonly DependencyProperty IntervalPayoutProperty = DependencyProperty.Register(
            "IntervalPayout", typeof (IntervalPayout), typeof (AutoTradingConditions), new PropertyMetadata(default(IntervalPayout)));

        public AutoTradingConditions()
        {
            InitializeComponent();
        }

        public AutoTradeViewModel ViewModel
        {
            get { return (AutoTradeViewModel) GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        public double Amount
        {
            get { return (double) GetValue(AmountProperty); }
            set { SetValue(AmountProperty, value); }
        }

        public IntervalPayout IntervalPayout
        {
            get { return (IntervalPayout)GetValue(IntervalPayoutProperty); }
            set { SetValue(IntervalPayoutProperty, value); }
        }
    }
}
