using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Client.GUI.Base.Models;
using Microsoft.Practices.Prism.Commands;
using TradePlugin.Proxy.Data;

namespace Countdown.Client.ViewModels
{
    /// <summary>
    /// Asks for confirmation, shows the requests on their way and the answers to them. Requests and
    /// answers may arrive on any thread: Trades is changed only under a lock on itself.
    /// </summary>
    public sealed class ProgressViewModel : BindableBaseExt, IProgressViewModel
    {
        private readonly ISettingsViewModel _settings;
        private readonly Dictionary<Guid, string> _pending = new Dictionary<Guid, string>();
        private TaskCompletionSource<bool> _confirmation;
        private string _question;
        private string _progressText;
        private string _errorText;

        public ProgressViewModel(ISettingsViewModel settings)
        {
            _settings = settings;
            ConfirmCommand = new DelegateCommand(() => Answer(true));
            DeclineCommand = new DelegateCommand(() => Answer(false));
        }

        public ObservableCollection<TradeViewModel> Trades { get; } = new ObservableCollection<TradeViewModel>();

        public ICommand ConfirmCommand { get; private set; }

        public ICommand DeclineCommand { get; private set; }

        /// <summary>
        /// The text waiting for confirmation; null while nothing is asked.
        /// </summary>
        public string Question
        {
            get { return _question; }
            private set { SetProperty(ref _question, value); }
        }

        /// <summary>
        /// The requests sent and not answered yet, a line each; null when there are none.
        /// </summary>
        public string ProgressText
        {
            get { return _progressText; }
            private set { SetProperty(ref _progressText, value); }
        }

        public string ErrorText
        {
            get { return _errorText; }
            private set { SetProperty(ref _errorText, value); }
        }

        public Task<bool> Confirm(string text)
        {
            if (_settings.Settings.OneClickEnabled)
                return Task.FromResult(true);

            // A question still open is declined by the new one.
            Answer(false);
            _confirmation = new TaskCompletionSource<bool>();
            Question = text;
            return _confirmation.Task;
        }

        public void ShowProgress(Guid guid, string text)
        {
            lock (Trades)
            {
                _pending[guid] = text;
                ShowPending();
                ErrorText = null;
            }
        }

        public void Callback(BoRequest request, BoRequestCallback callback)
        {
            lock (Trades)
            {
                if (request != null)
                    _pending.Remove(request.Guid);
                ShowPending();

                if (callback.IsSuccess)
                    Trades.Add(new TradeViewModel(request));
                else
                    ErrorText = callback.Message;
            }
        }

        private void ShowPending()
        {
            ProgressText = _pending.Count == 0 ? null : string.Join(Environment.NewLine, _pending.Values);
        }

        private void Answer(bool confirmed)
        {
            var confirmation = _confirmation;
            _confirmation = null;
            Question = null;
            confirmation?.SetResult(confirmed);
        }
    }
}
