// Stand-in for MahApps.Metro's NumericUpDownChangedRoutedEventArgs, which NuGet does not serve here.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class NumericUpDownChangedRoutedEventArgs : RoutedEventArgs
    {
        public NumericUpDownChangedRoutedEventArgs(RoutedEvent routedEvent, double interval) : base(routedEvent)
        {
            Interval = interval;
        }

        public double Interval { get; private set; }
    }
}
