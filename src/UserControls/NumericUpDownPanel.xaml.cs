/*
 * A labelled numeric spinner. When Minimum, Maximum and Interval are all positive, its value is
 * snapped to the nearest point on the grid Minimum, Minimum+Interval, … up to Maximum. A change to
 * any of those three limits rebuilds the grid, rechecks Value and refreshes the tooltip range;
 * every value change from the inner AmountUpDown control is checked against the same grid. Focus
 * is moved off the spinner after a step button is used and onto Dummy when the spinner loses
 * keyboard focus. On load, a non-positive value is raised to a positive Minimum, and a percent
 * format is applied when IsPercentage is set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Client.GUI.Base.Extensions;
using MahApps.Metro.Controls;

namespace Countdown.Client.Views.UserControls
{
    /// <summary>
    ///     Interaction logic for NumericUpDownPanel.xaml
    /// </summary>
    public partial class NumericUpDownPanel
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            "Label", typeof (string), typeof (NumericUpDownPanel), new PropertyMetadata(default (string)));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof (double), typeof (NumericUpDownPanel), new PropertyMetadata(default (double)));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof (double), typeof (NumericUpDownPanel), new PropertyMetadata(default (double)));

        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register(
            "Interval", typeof (double), typeof (NumericUpDownPanel), new PropertyMetadata(default (double)));

        /// <summary>
        /// Registered without callbacks; snapping is driven by the inner control's ValueChanged
        /// event and the limit handlers, not by metadata.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof (double), typeof (NumericUpDownPanel), new PropertyMetadata(default (double)));

        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(
            "ToolTipText", typeof (string), typeof (NumericUpDownPanel), new PropertyMetadata(default (string)));

        public static readonly DependencyProperty HelpTextProperty = DependencyProperty.Register(
            "HelpText", typeof (string), typeof(NumericUpDownPanel), new PropertyMetadata(default(string)));

        public static readonly DependencyProperty IsPercentageProperty = DependencyProperty.Register(
            "IsPercentage", typeof(bool), typeof(NumericUpDownPanel), new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty FieldWidthProperty = DependencyProperty.Register(
            "FieldWidth", typeof(int), typeof(NumericUpDownPanel), new PropertyMetadata(default(int)));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public double Interval
        {
            get { return (double)GetValue(IntervalProperty); }
            set { SetValue(IntervalProperty, value); }
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }

        public string HelpText
        {
            get { return (string)GetValue(HelpTextProperty); }
            set { SetValue(HelpTextProperty, value); }
        }

        public bool IsPercentage
        {
            get { return (bool)GetValue(IsPercentageProperty); }
            set { SetValue(IsPercentageProperty, value); }
        }

        public int FieldWidth
        {
            get { return (int)GetValue(FieldWidthProperty); }
            set { SetValue(FieldWidthProperty, value); }
        }

        public NumericUpDownPanel()
        {
            InitializeComponent();

            // Each of the three limits rebuilds the grid when it changes.
            MinimumProperty.AddValueChangedHandler(this, AmountInfoChangedHandler);
            MaximumProperty.AddValueChangedHandler(this, AmountInfoChangedHandler);
            IntervalProperty.AddValueChangedHandler(this, AmountInfoChangedHandler);

            AmountUpDown.ValueChanged += OnValueChanged;
            AmountUpDown.Loaded += OnLoaded;
            AmountUpDown.LostKeyboardFocus += AmountUpDownOnLostKeyboardFocus;

            AmountUpDown.ValueIncremented += AmountUpDownOnIncrementDecrement;
            AmountUpDown.ValueDecremented += AmountUpDownOnIncrementDecrement;

        }

        /// <summary>
        /// Static because it touches no instance state; clearing focus takes focus away from the
        /// spinner after a step button press.
        /// </summary>
        private static void AmountUpDownOnIncrementDecrement(object sender, NumericUpDownChangedRoutedEventArgs args)
        {
            Keyboard.ClearFocus();
        }

        /// <summary>
        /// Focus goes to Dummy so that the spinner does not keep it.
        /// </summary>
        private void AmountUpDownOnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            Dummy.Focus();
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // E.g. Minimum 10 with Value 0 starts at 10; with Minimum 0 the value is left as it
            // is.
            if (Minimum > 0 && Value <= 0)
                Value = Minimum;

            if (IsPercentage)
                AmountUpDown.StringFormat = "{0:0}%";
        }

        private void OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> args)
        {
            // A cleared field (null) falls back to Minimum rather than being checked against the
            // grid.
            if (!args.NewValue.HasValue)
                Value = Minimum;
            else
                CheckValue(args.NewValue.Value);
        }

        /// <summary>
        /// E.g. Minimum 10, Maximum 50, Interval 10 gives {10, 20, 30, 40, 50}; with Minimum 1,
        /// Maximum 2, Interval 0.3 it gives {1, 1.3, 1.6, 1.9}, so Maximum is included only when it
        /// lies on the grid. The loop ends because CheckAllowedValues guarantees Interval is
        /// positive, and its length grows with (Maximum − Minimum) / Interval.
        /// </summary>
        private void AmountInfoChangedHandler(object sender, EventArgs eventArgs)
        {
            if (!CheckAllowedValues)
                return;

            var newAllowedValues = new SortedSet<decimal>();

            var currentValue = (decimal)Minimum;
            var max = (decimal)Maximum;
            var interval = Interval;

            while (currentValue <= max)
            {
                newAllowedValues.Add(currentValue);

                currentValue += (decimal)interval;
            }

            // The set is swapped as a whole rather than edited in place.
            _allowedValues = newAllowedValues;
            
            CheckValue(Value);

            // The tooltip is refreshed only when the grid check is active.
            ToolTipText = $"{Minimum} - {Maximum}";
        }

        private void CheckValue(double value)
        {
            if (!CheckAllowedValues)
                return;

            var amount = (decimal)value;

            // Membership is tested exactly in decimal, so any off-grid value is replaced by the
            // element FindClosest picks from the set.
            if (!_allowedValues.Contains(amount))
            {
                Value = decimal.ToDouble(_allowedValues.FindClosest(amount));
            }
        }

        /// <summary>
        /// All three limits must be positive; otherwise no snapping happens, and the last grid is
        /// kept but not used.
        /// </summary>
        private bool CheckAllowedValues => (Maximum > 0) && (Interval > 0) && (Minimum > 0);

        /// <summary>
        /// Starts empty and is replaced only by AmountInfoChangedHandler.
        /// </summary>
        private SortedSet<decimal> _allowedValues = new SortedSet<decimal>();
    }
}
