/*
 * Exposes an AmountInfo, a label, a numeric value and a field width as dependency properties for a
 * numeric up-down layout in XAML. It holds no logic beyond InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Client.GUI.Base.Extensions;
using Countdown.Client.ViewModels;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.Views.UserControls
{
    public partial class NumericUpDownHelper
    {
        /// <summary>
        /// AmountInfo has no change callback, so assigning it changes nothing about Value in this
        /// code.
        /// </summary>
        public static readonly DependencyProperty AmountInfoProperty = DependencyProperty.Register(
            "AmountInfo", typeof(AmountInfo), typeof(NumericUpDownHelper), new PropertyMetadata(default(AmountInfo)));

        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            "Label", typeof(string), typeof(NumericUpDownHelper), new PropertyMetadata(default(string)));

        /// <summary>
        /// Value is a double that defaults to 0 and has no coercion callback in its metadata.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double), typeof(NumericUpDownHelper), new PropertyMetadata(default(double)));

        /// <summary>
        /// FieldWidth defaults to 0, and no constructor sets it, unlike the 160 that ComboBoxPanel
        /// gives its width.
        /// </summary>
        public static readonly DependencyProperty FieldWidthProperty = DependencyProperty.Register(
            "FieldWidth", typeof(int), typeof(NumericUpDownHelper), new PropertyMetadata(default(int)));

        public NumericUpDownHelper()
        {
            InitializeComponent();
        }

        public AmountInfo AmountInfo
        {
            get { return (AmountInfo) GetValue(AmountInfoProperty); }
            set { SetValue(AmountInfoProperty, value); }
        }

        public string Label
        {
            get { return (string) GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public double Value
        {
            get { return (double) GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int FieldWidth
        {
            get { return (int) GetValue(FieldWidthProperty); }
            set { SetValue(FieldWidthProperty, value); }
        }
    }
}
