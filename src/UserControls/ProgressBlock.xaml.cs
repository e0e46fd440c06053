/*
 * Shows how far a trade's interval has run as a percentage in Value. Value starts from the elapsed
 * share of Model's interval and is animated up to 100 over the remaining time. The work happens
 * once, on Loaded, so Model must already be set at that point.
 */
using System.Windows;
using System.Windows.Media.Animation;
using Countdown.Client.ViewModels;
using NLog;

namespace Countdown.Client.Views.UserControls
{
    /// <summary>
    ///     Interaction logic for ProgressBlock.xaml
    /// </summary>
    public partial class ProgressBlock
    {
        private static readonly Logger Logger = LogManager.GetLogger("GUI." + typeof(ProgressBlock).Name);

        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            nameof(Model), typeof(TradeViewModel), typeof(ProgressBlock), new PropertyMetadata(default(TradeViewModel)));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(double), typeof(ProgressBlock), new PropertyMetadata(default(double)));

        public TradeViewModel Model
        {
            get { return (TradeViewModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public ProgressBlock()
        {
            // The Loaded handler is attached before the markup is loaded; it only runs once the
            // control is loaded.
            Loaded += OnLoaded;
            InitializeComponent();    
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // E.g. 30 s elapsed of a 120 s interval gives 25, and the animation then runs from 25
            // to 100.
            Value = Model.Elapsed.TotalSeconds / Model.Interval.TotalSeconds * 100.0;

            var remaining = Model.Remaining;

            // With negative remaining time no animation starts, and Value stays at the computed
            // share, which can be above 100.
            if (remaining.Ticks < 0)
                return;

            var animation = new DoubleAnimation
            {
                From = Value,
                To = 100.0,
                Duration = remaining
            };

            // While the animation holds the property, the animated value takes precedence over any
            // local value set on Value.
            BeginAnimation(ValueProperty, animation);
        }
    }
}
