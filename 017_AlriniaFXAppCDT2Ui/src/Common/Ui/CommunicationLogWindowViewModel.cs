using System;
using System.Reactive.Linq;
using System.Windows.Controls;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Common.Service.Renlanix.IO;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Writes every communication log entry (IoLogger; the last entries are replayed on opening)
    /// as one line into the window's text box, newest at the bottom. The text box is written
    /// directly, not bound, so long logs stay fast; at most <see cref="MaxLines"/> lines are kept.
    /// </summary>
    public class CommunicationLogWindowViewModel : ViewModelBase, IDisposable
    {
        public const int MaxLines = 5000;

        private readonly TextBox _textBox;
        private readonly IDisposable _subscription;
        private bool _isPaused;

        public CommunicationLogWindowViewModel(TextBox textBox)
        {
            _textBox = textBox;
            ClearCommand = new RelayCommand(() => _textBox.Clear());
            _subscription = IoLogger.IoLogObs
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(AppendLog);
        }

        public RelayCommand ClearCommand { get; }

        /// <summary>
        /// While paused, new entries are dropped so the shown text can be read and copied.
        /// </summary>
        public bool IsPaused
        {
            get => _isPaused;
            set => Set(nameof(IsPaused), ref _isPaused, value);
        }

        private void AppendLog(IoLog ioLog)
        {
            if (IsPaused)
            {
                return;
            }

            _textBox.AppendText($"[{DateTime.Now:HH:mm:ss.fff}] {ioLog}{Environment.NewLine}");
            if (_textBox.LineCount > MaxLines)
            {
                var cut = _textBox.GetCharacterIndexFromLineIndex(_textBox.LineCount - MaxLines);
                _textBox.Text = _textBox.Text.Substring(cut);
            }

            _textBox.ScrollToEnd();
        }

        public void Dispose()
        {
            _subscription.Dispose();
        }
    }
}
