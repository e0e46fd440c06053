/*
 * Wires the program together once, at construction. It creates the storages and models and joins
 * the action view model to the orders model both ways: submitted requests go out, and their
 * answers come back. It fills the storages from the server before subscribing to quotes and
 * starting the server. Last, it compares the server's client version with this assembly's to
 * decide whether to offer an update.
 */
using Client.GUI.Base.Models;
using Client.GUI.Base.Storages;
using Countdown.Client.ViewModels;
using Stubs;

namespace Countdown.Client
{
    /// <summary>
    /// Creates the models and view models of the program and joins them to the server and the
    /// terminal.
    /// </summary>
    public sealed class Bootstrapper
    {
        public Bootstrapper(TradeServer server, TerminalSymbolSpy symbolSpy)
        {
            var configurationStorage = new BoConfigurationStorage();
            var translationStorage = new SymbolsTranslationStorage();
            var quotesModel = new QuotesModel();
            var ordersModel = new OrdersModel(server);

            Settings = new SettingsViewModel();
            Progress = new ProgressViewModel(Settings);
            AutoTrade = new AutoTradeViewModel();

            var action = new ActionViewModel(configurationStorage, symbolSpy, Progress, ordersModel, quotesModel, translationStorage);
            action.RequestSubmitted += ordersModel.Send;
            ordersModel.CallbackReceived += action.Callback;
            Action = action;

            configurationStorage.Update(server.ClientInfo, server.Symbols);
            translationStorage.Update(server.SymbolNames);
            // Subscribing before Start matters because the server's timer fires its first tick
            // immediately, and quotes sent before this line would be lost.
            server.QuoteSent += quotesModel.Update;
            server.Start();

            var version = GetType().Assembly.GetName().Version;
            if (server.ClientInfo.ClientVersion > version)
                Update = new UpdateViewModel(version, server.ClientInfo.ClientVersion);
        }

        public IActionViewModel Action { get; private set; }

        public ProgressViewModel Progress { get; private set; }

        public SettingsViewModel Settings { get; private set; }

        public AutoTradeViewModel AutoTrade { get; private set; }

        /// <summary>
        /// Set when the server knows of a newer client version.
        /// </summary>
        public UpdateViewModel Update { get; private set; }
    }
}
