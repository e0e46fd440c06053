/*
 * Holds the state of a trade entry form (symbol, direction, amount, payout interval, deviation)
 * and turns a Bid or Ask command into a BoRequest. The symbol list comes from the configuration
 * storage, filtered by IsAuto, and its display names come from the translation dictionary; it is
 * rebuilt whenever either storage raises ConfigurationUpdated. Quote updates feed CurrentPrice
 * only for the selected symbol, and the symbol spy can switch the selection while CanChangeSymbol
 * is true. A submit waits for confirmation from the progress view model, then shows progress and
 * raises RequestSubmitted; any failure is logged and reported back to the progress view model as
 * an invalid-data callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Client.GUI.Base.Data;
using Client.GUI.Base.Extensions;
using Client.GUI.Base.Hooking;
using Client.GUI.Base.Models;
using Client.GUI.Base.Properties;
using Client.GUI.Base.Storages;
using Microsoft.Practices.Prism.Commands;
using Shared.Public;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.ViewModels
{
    internal sealed class ActionViewModel : BindableBaseExt, IActionViewModel
    {
        private LocalizedSymbolInfo _selectedSymbol;
        private TradeActionType _selectedActionType;
        private double _selectedAmount;
        private IntervalPayout _selectedInterval;
        private int _selectedDeviation;
        private decimal _currentPrice;
        private decimal _profit;
        private List<LocalizedSymbolInfo> _symbols;
        private bool _isAuto;

        private readonly IBoConfigurationStorage _boConfigurationStorage;
        private readonly IProgressViewModel _progress;
        private readonly OrdersModel _model;
        private readonly QuotesModel _quotesModel;
        private readonly ISymbolsTranslationStorage _symbolsTranslationStorage;

        private IDictionary<string, string> _symbolsTranslation;

        public LocalizedSymbolInfo SelectedSymbol
        {
            get { return _selectedSymbol; }
            set
            {
                // Clearing the price first means the previous symbol's quote is never shown for
                // the new one; a value reappears only when a quote for the new symbol arrives.
                CurrentPrice = decimal.Zero;
                SetProperty(ref _selectedSymbol, value);
            }
        }

        public TradeActionType SelectedActionType
        {
            get { return _selectedActionType; }
            set
            {
                SetProperty(ref _selectedActionType, value);
            }
        }

        public IntervalPayout SelectedInterval
        {
            get { return _selectedInterval; }
            set
            {
                SetProperty(ref _selectedInterval, value);
                // The field is stored before recalculating so that RecalculateProfit reads the new
                // interval.
                RecalculateProfit();
            }
        }

        public double SelectedAmount
        {
            get { return _selectedAmount; }
            set
            {
                SetProperty(ref _selectedAmount, value);
                RecalculateProfit();
            }
        }

        /// <summary>
        /// Profit treats the win payout as a percentage of the amount, e.g. amount 50 with payout
        /// 80 gives 50 * 80 / 100 = 40.00; with no interval selected Profit keeps its previous
        /// value.
        /// </summary>
        private void RecalculateProfit()
        {
            if (SelectedInterval == null)
                return;

            // Math.Round on decimal rounds midpoints to even by default, so 2.345 becomes 2.34.
            Profit = Math.Round((decimal)SelectedAmount * SelectedInterval.PayoutInfo.WinPayout / 100.0M, 2);
        }

        public int SelectedDeviation
        {
            get { return _selectedDeviation; }
            set { SetProperty(ref _selectedDeviation, value); }
        }

        public decimal CurrentPrice
        {
            get { return _currentPrice; }
            set { SetPropertyWithoutLogging(ref _currentPrice, value); }
        }

        public decimal Profit
        {
            get { return _profit; }
            set { SetPropertyWithoutLogging(ref _profit, value); }
        }

        public int DeviationInterval
        {
            get { return 1; }
        }

        public List<LocalizedSymbolInfo> Symbols
        {
            get { return _symbols; }
            private set { SetProperty(ref _symbols, value); }
        }

        /// <summary>
        /// Read from the storage on every access, with no change notification of its own.
        /// </summary>
        public string Currency => _boConfigurationStorage.ClientInfo.AccountInfo.Currency;

        public ICommand BidCommand { get; private set; }

        public ICommand AskCommand { get; private set; }

        public bool IsAuto
        {
            get { return _isAuto; }
            set
            {
                // The field is set without a change notification, then the symbol list is rebuilt
                // because GetBoSymbols filters by this flag.
                _isAuto = value;
                UpdateConfiguration();
            }
        }

        public ActionViewModel(IBoConfigurationStorage boConfigurationStorage, 
                               ISymbolSpy symbolSpy, 
                               IProgressViewModel progressViewModel,
                               OrdersModel model,
                               QuotesModel quotesModel,
                               ISymbolsTranslationStorage symbolsTranslationStorage)
        {
            _boConfigurationStorage = boConfigurationStorage;
            _progress = progressViewModel;
            _model = model;
            _quotesModel = quotesModel;
            _symbolsTranslationStorage = symbolsTranslationStorage;
            _symbolsTranslationStorage.ConfigurationUpdated += UpdateLocalization;
            
            boConfigurationStorage.ConfigurationUpdated += UpdateConfiguration;

            // Order matters: UpdateConfiguration runs while _symbolsTranslation is still null, so
            // its localization step returns early; the following UpdateLocalization then applies
            // the names.
            UpdateConfiguration();
            UpdateLocalization();

            _quotesModel.QuotesUpdated += QuotesModelOnQuotesUpdated;
            
            symbolSpy.SymbolSelected += SymbolSpyOnSymbolSelected;

            CanChangeSymbol = true;

            // Both commands go through OnSubmit and differ only in the TradeAction they pass.
            BidCommand = new DelegateCommand(() => OnSubmit(TradeAction.Bid));

            AskCommand = new DelegateCommand(() => OnSubmit(TradeAction.Ask));
        }

        private void UpdateLocalization() {
                _symbolsTranslation=_symbolsTranslationStorage.SymbolsDictionary;
                UpdateLocalizationSymbols();
        }

        /// <summary>
        /// Matching is by name: only a quote whose Symbol equals the selected symbol's
        /// configuration name changes CurrentPrice, and it uses the bid.
        /// </summary>
        void QuotesModelOnQuotesUpdated(BoQuote quote)
        {
            if (SelectedSymbol?.Configuration?.Name == quote?.Symbol)
            {
                CurrentPrice = quote.Bid;
            }
        }

        /// <summary>
        /// The empty default handler lets OnSubmitConfirmed call Invoke without a null check.
        /// </summary>
        public event Action<BoRequest> RequestSubmitted = b => { };

        /// <summary>
        /// Ignored while CanChangeSymbol is false, and a name missing from the current Symbols list
        /// leaves the selection unchanged.
        /// </summary>
        private void SymbolSpyOnSymbolSelected(string symbol)
        {
            if (!CanChangeSymbol)
                return;

            var symb = Symbols.FirstOrDefault(s => s.Configuration.Name == symbol);

            if (symb != null)
                SelectedSymbol = symb;
        }

        /// <summary>
        /// Builds new LocalizedSymbolInfo objects for each call, so SelectedSymbol may afterwards
        /// refer to an object that is no longer in Symbols.
        /// </summary>
        private void UpdateConfiguration()
        {
            Symbols = new List<LocalizedSymbolInfo>();
            foreach (var symbolInfo in _boConfigurationStorage.GetBoSymbols(IsAuto))
            {
                Symbols.Add(new LocalizedSymbolInfo(symbolInfo));
            }
            UpdateLocalizationSymbols();
        }

        /// <summary>
        /// Each localized name is the translation keyed by the configuration name, or the raw name
        /// when the key is absent; the same objects are then put in a new list so assigning Symbols
        /// replaces the property value. Nothing happens while either collection is null or empty.
        /// </summary>
        private void UpdateLocalizationSymbols()
        {

            if (Symbols==null || _symbolsTranslation == null || !Symbols.Any() || !_symbolsTranslation.Any())
                return;


            List<LocalizedSymbolInfo> list = new List<LocalizedSymbolInfo>();

            foreach (var symbolInfo in Symbols)
            {
                string translation;

                symbolInfo.LocalizedName = _symbolsTranslation.TryGetValue(symbolInfo.Configuration.Name, out translation)
                    ? translation
                    : symbolInfo.Configuration.Name;
                list.Add(symbolInfo);
            }
            Symbols = list;
        }

        public bool CanChangeSymbol { get; set; }

        /// <summary>
        /// Any failure while building the request, including the explicit null-symbol check or a
        /// null SelectedInterval, ends in the catch below.
        /// </summary>
        private void OnSubmit(TradeAction action)
        {
            BoRequest request = null;

            try
            {
                if (SelectedSymbol == null)
                    throw new InvalidOperationException("SelectedSymbol == null");

                request = BoRequest.Create(action, (decimal)SelectedAmount, SelectedSymbol.Configuration.Name, SelectedInterval.Interval, SelectedInterval.PayoutInfo.WinPayout, SelectedDeviation, IsAuto);

                Logger.Info("Action button pressed: " + request);
                
                DoRequest(request);
            }
            catch (Exception ex)
            {
                // request is still null here if the failure happened before BoRequest.Create
                // returned.
                SubmitExceptionHandler(request, ex);
            }
        }

        /// <summary>
        /// The try covers only starting the confirmation; anything that fails after the user
        /// answers is handled inside OnSubmitConfirmed.
        /// </summary>
        public void DoRequest(BoRequest request)
        {
            try
            {
                _progress.Confirm(request.ToStringLocalized())
                    .ContinueWith(t => OnSubmitConfirmed(t.Result, request));
            }
            catch (Exception ex)
            {
                SubmitExceptionHandler(request, ex);
            }
        }

        /// <summary>
        /// A declined confirmation ends silently; an accepted one shows progress keyed by
        /// request.Guid, stamps the local creation time, then hands the request to subscribers.
        /// </summary>
        private void OnSubmitConfirmed(bool confirmed, BoRequest request)
        {
            if (!confirmed)
                return;

            try
            {
                _progress.ShowProgress(request.Guid, request.ToStringLocalized());

                request.Created = DateTime.Now;

                RequestSubmitted.Invoke(request);
            }
            catch (Exception ex)
            {
                SubmitExceptionHandler(request, ex);
            }
        }

        /// <summary>
        /// Every failure reaches the progress view model as the same invalid-data error with an
        /// empty Guid, whatever the exception was.
        /// </summary>
        private void SubmitExceptionHandler(BoRequest request, Exception ex)
        {
            Logger.Warn("Unable to open trade " + request, ex);

            _progress.Callback(request, BoRequestCallback.CreateError(Guid.Empty, RetCodes.InvalidData, Translations.InvalidData));
        }

        /// <summary>
        /// Passes results from outside this class to the progress view model unchanged.
        /// </summary>
        public void Callback(BoRequest request, BoRequestCallback callback)
        {
            _progress.Callback(request, callback);
        }
    }
}
