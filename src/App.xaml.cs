/*
 * Builds the Bootstrapper from a TradeServer and TerminalSymbolSpy after WPF's own startup, then
 * shows the main window on it.
 */
using System.Windows;
using Countdown.Client.Views;
using Stubs;

namespace Countdown.Client
{
    public partial class App
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            new MainWindow(new Bootstrapper(new TradeServer(), new TerminalSymbolSpy())).Show();
        }
    }
}
