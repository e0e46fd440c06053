/*
 * Holds the auto-trading inputs the view binds to. Each setter goes through
 * BindableBaseExt.SetProperty, so a change raises PropertyChanged and is logged, while setting an
 * equal value does neither.
 */
using System;
using System.Linq;
using Client.GUI.Base.Models;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// The conditions of auto trading: the direction, take-profit, stop-loss, the number of trades and
    /// the minutes to trade.
    /// </summary>
    public sealed class AutoTradeViewModel : BindableBaseExt
    {
        /// <summary>
        /// Starts as Bid, the enum's zero value, and every number below starts at 0.
        /// </summary>
        private TradeActionType _selectedType;
        private double _takeProfit;
        private double _stopLoss;
        private double _tradesNumber;
        private double _minutes;

        /// <summary>
        /// Every TradeActionType in declaration order, Bid then Ask, for the view to choose from;
        /// built once per instance.
        /// </summary>
        public TradeActionType[] Types { get; } = Enum.GetValues(typeof(TradeActionType)).Cast<TradeActionType>().ToArray();

        public TradeActionType SelectedType
        {
            get { return _selectedType; }
            set { SetProperty(ref _selectedType, value); }
        }

        public double TakeProfit
        {
            get { return _takeProfit; }
            set { SetProperty(ref _takeProfit, value); }
        }

        public double StopLoss
        {
            get { return _stopLoss; }
            set { SetProperty(ref _stopLoss, value); }
        }

        public double TradesNumber
        {
            get { return _tradesNumber; }
            set { SetProperty(ref _tradesNumber, value); }
        }

        public double Minutes
        {
            get { return _minutes; }
            set { SetProperty(ref _minutes, value); }
        }
    }
}
