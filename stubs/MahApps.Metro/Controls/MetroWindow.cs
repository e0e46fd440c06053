// Stand-in for MahApps.Metro's MetroWindow, which NuGet does not serve here: a plain WPF window.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
