/*
 * Drives ActionViewModel through a Bootstrapper wired to a TradeServer and TerminalSymbolSpy from
 * Stubs, with fresh instances for each test because xUnit builds the class once per test. Commands
 * are executed directly, and questions, confirmations, errors and accepted trades are read from
 * the bootstrapper's Progress object. Results that arrive on other threads are awaited by polling
 * with a five-second limit.
 */
using System;
using System.Linq;
using System.Threading;
using Client.GUI.Base.Data;
using Client.GUI.Base.Extensions;
using Client.GUI.Base.Properties;
using Countdown.Client;
using Countdown.Client.ViewModels;
using Stubs;
using TradePlugin.Proxy.Data;
using Xunit;

namespace Countdown.Tests
{
    public class ActionViewModelTests
    {
        private readonly TradeServer _server = new TradeServer();
        private readonly TerminalSymbolSpy _spy = new TerminalSymbolSpy();
        private readonly Bootstrapper _bootstrapper;
        private readonly ActionViewModel _action;

        public ActionViewModelTests()
        {
            _bootstrapper = new Bootstrapper(_server, _spy);
            _action = (ActionViewModel) _bootstrapper.Action;
        }

        /// <summary>
        /// Picks the symbol by configured name, the interval by its index in that symbol's
        /// Intervals list, and the stake; Single throws if the name is missing or repeated, which
        /// fails the test.
        /// </summary>
        private void Select(string symbol, int interval, double amount)
        {
            _action.SelectedSymbol = _action.Symbols.Single(s => s.Configuration.Name == symbol);
            _action.SelectedInterval = _action.SelectedSymbol.Configuration.Intervals[interval];
            _action.SelectedAmount = amount;
        }

        /// <summary>
        /// SpinUntil returns false on timeout, so a request that never arrives fails the assertion
        /// instead of hanging the run.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void Bid_IsConfirmedThenSentWithTheSelection()
        {
            BoRequest submitted = null;
            string progress = null;
            // ProgressText is captured at the moment of submission so that it can be compared
            // afterwards with the request's localized text.
            _action.RequestSubmitted += r =>
            {
                progress = _bootstrapper.Progress.ProgressText;
                submitted = r;
            };
            Select("GBPUSD", 1, 25);
            _action.SelectedDeviation = 3;

            // Without one-click enabled, Bid only asks a question, and nothing is sent until
            // ConfirmCommand runs.
            _action.BidCommand.Execute(null);

            Assert.Contains("GBPUSD", _bootstrapper.Progress.Question);
            Assert.Null(submitted);

            _bootstrapper.Progress.ConfirmCommand.Execute(null);

            WaitFor(() => submitted != null);
            Assert.Equal(TradeAction.Bid, submitted.Action);
            Assert.Equal(25m, submitted.Amount);
            // The test expects interval index 1 of GBPUSD to be five minutes with an 85 payout.
            Assert.Equal(TimeSpan.FromMinutes(5), submitted.Interval);
            Assert.Equal(85m, submitted.WinPayout);
            Assert.Equal(3, submitted.Deviation);
            Assert.False(submitted.IsAuto);
            Assert.Equal(submitted.ToStringLocalized(), progress);
            Assert.Null(_bootstrapper.Progress.Question);
        }

        [Fact]
        public void DeclinedConfirmation_SendsNothing()
        {
            var submitted = false;
            _action.RequestSubmitted += r => submitted = true;
            Select("EURUSD", 0, 10);

            _action.AskCommand.Execute(null);
            _bootstrapper.Progress.DeclineCommand.Execute(null);

            // A fixed sleep gives a late submission time to show up; the test checks for absence,
            // so there is no condition to wait for.
            Thread.Sleep(300);
            Assert.False(submitted);
            Assert.Null(_bootstrapper.Progress.ProgressText);
        }

        [Fact]
        public void Submit_WithoutSymbol_ReportsInvalidData()
        {
            _action.SelectedSymbol = null;

            _action.BidCommand.Execute(null);

            Assert.Equal(Translations.InvalidData, _bootstrapper.Progress.ErrorText);
            Assert.Null(_bootstrapper.Progress.Question);
        }

        [Fact]
        public void Profit_IsStakeTimesPayout()
        {
            _action.SelectedInterval = new IntervalPayout { PayoutInfo = new PayoutInfo { WinPayout = 80 } };
            _action.SelectedAmount = 25;
            // Profit is stake times WinPayout as a percent: 25 × 80 / 100 = 20.
            Assert.Equal(20m, _action.Profit);

            // Rounded to cents, a midpoint to even.
            _action.SelectedAmount = 0.15625;
            // 0.15625 × 0.8 = 0.125 lies halfway between 0.12 and 0.13 and goes to the even 0.12.
            Assert.Equal(0.12m, _action.Profit);

            // Without an interval the last profit stays.
            _action.SelectedInterval = null;
            _action.SelectedAmount = 50;
            Assert.Equal(0.12m, _action.Profit);
        }

        [Fact]
        public void Price_FollowsQuotesOfTheSelectedSymbolOnly()
        {
            _action.SelectedSymbol = _action.Symbols.Single(s => s.Configuration.Name == "EURUSD");
            // Before any quote arrives, the price is zero.
            Assert.Equal(0m, _action.CurrentPrice);

            // Quotes of every symbol arrive each second; USDJPY's are above 100.
            Thread.Sleep(2200);
            // The range 1 to 1.2 excludes USDJPY's quotes, so a price taken from another symbol
            // fails; 2.2 seconds lets at least two rounds of quotes pass.
            Assert.InRange(_action.CurrentPrice, 1m, 1.2m);
        }

        [Fact]
        public void Symbol_FollowsTheTerminalSelection()
        {
            _spy.Select("GBPUSD");
            Assert.Equal("GBPUSD", _action.SelectedSymbol.Configuration.Name);

            // USDJPY is not in the manual symbol list, so selecting it in the terminal leaves
            // GBPUSD in place.
            _spy.Select("USDJPY");
            Assert.Equal("GBPUSD", _action.SelectedSymbol.Configuration.Name);

            // With CanChangeSymbol off, even a listed symbol chosen in the terminal is ignored.
            _action.CanChangeSymbol = false;
            _spy.Select("EURUSD");
            Assert.Equal("GBPUSD", _action.SelectedSymbol.Configuration.Name);
        }

        [Fact]
        public void SymbolNames_AreTranslated()
        {
            Assert.Equal(new[] { "Euro / US Dollar", "Pound / US Dollar" }, _action.Symbols.Select(s => s.ToString()));
        }

        [Fact]
        public void AutoMode_SwitchesTheSymbolList()
        {
            var selected = _action.Symbols[0];

            _action.IsAuto = true;

            // Auto mode swaps GBPUSD for USDJPY and keeps EURUSD first.
            Assert.Equal(new[] { "EURUSD", "USDJPY" }, _action.Symbols.Select(s => s.Configuration.Name));
            Assert.Equal("US Dollar / Yen", _action.Symbols[1].LocalizedName);
            // An equal item lets the symbol box keep the choice.
            Assert.Equal(selected, _action.Symbols[0]);
        }

        [Fact]
        public void OneClickBid_ComesBackAsAcceptedTrade()
        {
            // With one-click enabled, Bid is sent at once, without a question.
            _bootstrapper.Settings.Settings = new Settings { OneClickEnabled = true };
            Select("EURUSD", 0, 100);

            _action.BidCommand.Execute(null);

            WaitFor(() => _bootstrapper.Progress.Trades.Count == 1);
            Assert.Null(_bootstrapper.Progress.ProgressText);
            // The test expects EURUSD's first interval to be one minute, so the accepted trade has
            // between 50 seconds and a minute left when checked.
            Assert.InRange(_bootstrapper.Progress.Trades[0].Remaining, TimeSpan.FromSeconds(50), TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void RefusedRequest_EndsInItsErrorText()
        {
            _bootstrapper.Settings.Settings = new Settings { OneClickEnabled = true };
            // The test expects the server to refuse a stake of 12 and its message to end up in
            // ErrorText, with no trade added.
            Select("EURUSD", 0, 12);

            _action.AskCommand.Execute(null);

            WaitFor(() => _bootstrapper.Progress.ErrorText != null);
            Assert.Equal("The stake is not allowed.", _bootstrapper.Progress.ErrorText);
            Assert.Null(_bootstrapper.Progress.ProgressText);
            Assert.Empty(_bootstrapper.Progress.Trades);
        }
    }
}
