/*
 * Runs one asynchronous job behind a busy/progress window and closes the window with the job's
 * outcome. The job and a header come in through the constructor. The job starts only when the view
 * first loads and receives this model's cancellation token and its ProgressHandler. Each progress
 * report from the handler is copied into Description, Progress, Title and BusyMessage for display.
 * Closing with cancel cancels the token the job was given, but the job has to observe that token
 * to actually stop.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    public class ProgressViewModel : BaseWindowViewModel, IProgressBusy
    {
        #region Fields
        private double _progress;
        private bool _isIndeterminate;
        private string _header;
        private string _description;
        private string _title;
        #endregion

        #region Properties

        /// <summary>
        /// Setting Progress also rewrites Title as a whole-number percentage. For example, 42.6
        /// becomes "43 %".
        /// </summary>
        public double Progress
        {
            get => _progress;
            set
            {
                Set(nameof(Progress), ref _progress, value);
                Title = $"{value:f0} %";
            }
        }

        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set => Set(nameof(IsIndeterminate), ref _isIndeterminate, value);
        }

        public string Header
        {
            get => _header;
            set => Set(nameof(Header), ref _header, value);
        }

        public string Description
        {
            get => _description;
            set => Set(nameof(Description), ref _description, value);
        }

        public string Title
        {
            get => _title;
            set => Set(nameof(Title), ref _title, value);
        }

        private Func<CancellationToken?, ProgressHandler, Task> FunctionToInvoke { get;  }

        public CancellationToken CancellationToken
        {
            get => _cancellationTokenSource.Token;
        }

        public ProgressHandler ProgressHandler { get; } = new ProgressHandler();

        /// <summary>
        /// Null until OnViewLoaded starts the job. After that it holds the job's task, including
        /// any exception the job ended with.
        /// </summary>
        public Task Task { get; private set; }

        #endregion

        #region Fields
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        #endregion

        #region Constructor
        public ProgressViewModel(string headerText,
            Func<CancellationToken?, ProgressHandler, Task> functionToInvoke)
        {
            // The model is busy from construction on, and nothing in this class sets IsBusy back.
            IsBusy = true;

            Header = headerText;
            FunctionToInvoke = functionToInvoke;

            // The handler is subscribed before the job can run, so no report from the job is
            // missed.
            ProgressHandler.ProgressChanged += ProgressHandlerOnProgressChanged;
        }
        #endregion

        #region Override Method

        /// <summary>
        /// Will be called on first showing of view
        /// </summary>
        protected override async void OnViewLoaded()
        {
            Task = FunctionToInvoke.Invoke(CancellationToken, ProgressHandler);

            // If the job throws, CloseOK is not reached and the window closes as cancelled; the
            // exception stays on Task. A cancelled job ends the same way unless it returns normally.
            try
            {
                await Task;
            }
            catch (Exception)
            {
                CloseCancel();
                return;
            }

            CloseOK();
        }

        private void ProgressHandlerOnProgressChanged(object sender, EventArgs e)
        {
            Description = ProgressHandler.InfoTitle;
            Progress = ProgressHandler.Progress;
            var sb = new StringBuilder(ProgressHandler.InfoDetail);
            BusyMessage = sb.ToString();

            // The count suffix appears only when InfoMax is above 1. InfoDetail "Copying" with
            // InfoCount 3 and InfoMax 10 gives "Copying (3/10)", while InfoMax 1 leaves just
            // "Copying".
            if (ProgressHandler.InfoMax > 1)
            {
                BusyMessage = sb.Append($" ({ProgressHandler.InfoCount}/{ProgressHandler.InfoMax})").ToString();
            }
        }

        protected override void CloseCancel()
        {
            // The token is cancelled before the base close runs, so a running job can see the
            // cancellation. This also happens when OnViewLoaded closes after a failed job.
            _cancellationTokenSource.Cancel();
            base.CloseCancel();
        }
        #endregion
    }
}
