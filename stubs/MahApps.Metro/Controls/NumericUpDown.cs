// Stand-in for MahApps.Metro's NumericUpDown, which NuGet does not serve here: a text field with up and
// down buttons that parses typed numbers, steps by Interval within Minimum and Maximum and formats the
// value with StringFormat.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// Built as a UserControl that assembles its own text box and repeat buttons, unlike MahApps,
    /// whose NumericUpDown is a templated Control.
    /// </summary>
    public class NumericUpDown : UserControl
    {
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<double?>), typeof(NumericUpDown));

        public static readonly RoutedEvent ValueIncrementedEvent = EventManager.RegisterRoutedEvent(
            "ValueIncremented", RoutingStrategy.Bubble, typeof(EventHandler<NumericUpDownChangedRoutedEventArgs>), typeof(NumericUpDown));

        public static readonly RoutedEvent ValueDecrementedEvent = EventManager.RegisterRoutedEvent(
            "ValueDecremented", RoutingStrategy.Bubble, typeof(EventHandler<NumericUpDownChangedRoutedEventArgs>), typeof(NumericUpDown));

        /// <summary>
        /// Value set from code or a binding is kept as given, without coercion into Minimum and
        /// Maximum, unlike MahApps, which coerces Value into that range; in this stub only Step and
        /// Commit limit it.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double?), typeof(NumericUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(double), typeof(NumericUpDown), new PropertyMetadata(double.MinValue));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(double), typeof(NumericUpDown), new PropertyMetadata(double.MaxValue));

        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register(
            "Interval", typeof(double), typeof(NumericUpDown), new PropertyMetadata(1.0));

        public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register(
            "StringFormat", typeof(string), typeof(NumericUpDown),
            new PropertyMetadata(default(string), (d, e) => ((NumericUpDown) d).ShowValue()));

        private readonly TextBox _textBox = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };

        public NumericUpDown()
        {
            var up = new RepeatButton { Content = "+", Width = 22, Focusable = false };
            var down = new RepeatButton { Content = "-", Width = 22, Focusable = false };
            up.Click += (s, e) => Step(ValueIncrementedEvent, Interval);
            down.Click += (s, e) => Step(ValueDecrementedEvent, -Interval);

            _textBox.LostKeyboardFocus += (s, e) => Commit();
            _textBox.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                    Commit();
            };

            var panel = new DockPanel();
            DockPanel.SetDock(up, Dock.Right);
            DockPanel.SetDock(down, Dock.Right);
            panel.Children.Add(up);
            panel.Children.Add(down);
            panel.Children.Add(_textBox);
            Content = panel;
        }

        public event RoutedPropertyChangedEventHandler<double?> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        public event EventHandler<NumericUpDownChangedRoutedEventArgs> ValueIncremented
        {
            add { AddHandler(ValueIncrementedEvent, value); }
            remove { RemoveHandler(ValueIncrementedEvent, value); }
        }

        public event EventHandler<NumericUpDownChangedRoutedEventArgs> ValueDecremented
        {
            add { AddHandler(ValueDecrementedEvent, value); }
            remove { RemoveHandler(ValueDecrementedEvent, value); }
        }

        public double? Value
        {
            get { return (double?) GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double Minimum
        {
            get { return (double) GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double) GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public double Interval
        {
            get { return (double) GetValue(IntervalProperty); }
            set { SetValue(IntervalProperty, value); }
        }

        public string StringFormat
        {
            get { return (string) GetValue(StringFormatProperty); }
            set { SetValue(StringFormatProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var upDown = (NumericUpDown) d;
            upDown.ShowValue();
            upDown.RaiseEvent(new RoutedPropertyChangedEventArgs<double?>((double?) e.OldValue, (double?) e.NewValue, ValueChangedEvent));
        }

        private void Step(RoutedEvent routedEvent, double interval)
        {
            RaiseEvent(new NumericUpDownChangedRoutedEventArgs(routedEvent, interval));
            Value = Limit((Value ?? 0) + interval);
        }

        /// <summary>
        /// Takes the typed text: an empty field clears Value, a number is limited to the range, and
        /// anything else is replaced by the current value. Characters such as a percent sign that
        /// StringFormat adds are ignored.
        /// </summary>
        private void Commit()
        {
            var separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            var text = new string(_textBox.Text.Where(c => char.IsDigit(c) || c == '-' || separator.IndexOf(c) >= 0).ToArray());
            double value;

            if (text.Length == 0)
                Value = null;
            else if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                Value = Limit(value);

            ShowValue();
        }

        private double Limit(double value)
        {
            return Math.Max(Minimum, Math.Min(Maximum, value));
        }

        private void ShowValue()
        {
            var value = Value;
            if (!value.HasValue)
                _textBox.Text = string.Empty;
            else if (string.IsNullOrEmpty(StringFormat))
                _textBox.Text = value.Value.ToString(CultureInfo.CurrentCulture);
            else if (StringFormat.Contains("{"))
                _textBox.Text = string.Format(CultureInfo.CurrentCulture, StringFormat, value.Value);
            else
                _textBox.Text = value.Value.ToString(StringFormat, CultureInfo.CurrentCulture);
        }
    }
}
