/*
 * Drives a ClickOnce update of the running application and publishes its progress to a WPF view.
 * StartUpdate subscribes to the current deployment's progress and completion events and starts the
 * asynchronous download. Progress callbacks are queued onto the dispatcher captured in the
 * constructor, where byte counts become megabytes, a percentage, a busy flag and a state text.
 * Cancelling goes through a confirmation dialog that sets ClosingAccepted and cancels the
 * download. The completion handler uses ClosingAccepted as a one-shot guard, unsubscribes, then
 * reports an error or offers a restart.
 */
using System;
using System.Deployment.Application;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ClickOnceUpdate
{

    /// <summary>
    /// In diesem View Model wird ein Update des Clients durchgeführt
    /// </summary>
    public class ClickOnceUpdateProgressViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Dispatcher of the thread that created the instance; every deployment callback is posted
        /// to it, so the view model must be constructed on the UI thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private ApplicationDeployment _applicationDeployment;
        private double _progress;
        private double? _megBytesTotal;
        private double? _megBytesCompleted;
        private bool _showCancelButton;
        private bool _showOkButton;
        private string _deploymentProgressStateText;
        private bool _updateInProgress;

        public ClickOnceUpdateProgressViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            // The second argument is MvvmLight's keepTargetAlive flag; false means the command
            // refers to its action through a weak reference.
            CancelUpdateCommand = new RelayCommand(CancelUpdate, false);

            ShowCancelButton = false;
            ShowOkButton = false;

            IsBusy = false;
            // Starts true before any event arrives; only the completion handler resets it to
            // false.
            UpdateInProgress = true;
            // Pairs with IsBusy, which the progress handler sets once the file download reaches
            // exactly 100%.
            BusyMessage = SoftwareTexts.T_ClickOnce_UpdateIsCompleting;
            DeploymentProgressStateText = SoftwareTexts.T_ClickOnceUpdate_RetrievingUpdateInformation;
        }

        public RelayCommand CancelUpdateCommand { get; }

        private void CancelUpdate()
        {
            // The window closes only after the user confirms; confirmation has already set
            // ClosingAccepted and cancelled the download.
            if (CancelUpdateWithConfirmation())
            {
                CloseCancel();
            }
        }

        /// <summary>
        ///  Steuert das Clicken des Cancel Buttons.
        ///  Gibt 'false' zurück, da durch den Cancel Button kein Abbruch möglich ist.
        /// </summary>
        protected override bool CloseCancelCanExecute()
        {
            // Keeps the base cancel command permanently disabled, so cancelling can only go
            // through CancelUpdateCommand and its confirmation.
            return false;
        }

        /// <summary>
        /// Startet den Updatevorgang.
        /// </summary>
        public void StartUpdate()
        {
            // Stored so that CancelUpdateWithConfirmation cancels this same deployment.
            _applicationDeployment = ApplicationDeployment.CurrentDeployment;
            if (_applicationDeployment != null)
            {
                // Removing before adding keeps each handler attached exactly once if StartUpdate
                // is called repeatedly.
                _applicationDeployment.UpdateCompleted -= ApplicationDeploymentUpdateCompleted;
                _applicationDeployment.UpdateCompleted += ApplicationDeploymentUpdateCompleted;

                _applicationDeployment.UpdateProgressChanged -= ApplicationDeploymentUpdateProgressChanged;
                _applicationDeployment.UpdateProgressChanged += ApplicationDeploymentUpdateProgressChanged;

                //Update und Reinitialize der neuen App asynchron starten.
                //Während dem Updatevorgang zeigen wir den ProgressBalken.
                try
                {
                    // Returns at once; the outcome arrives through the two handlers. Exceptions
                    // thrown synchronously are shown in an error box and the window stays open.
                    _applicationDeployment.UpdateAsync();
                }
                catch (Exception e)
                {
                    MessageBoxEx.ShowError(e);
                }
            }
        }

        /// <returns>True, wenn das Update gecancelled wird.</returns>
        public bool CancelUpdateWithConfirmation()
        {
            // Any answer other than Yes, including closing the dialog, leaves the update running
            // and returns false.
            if (MessageBoxEx.Show(View, SoftwareTexts.T_UpdateProgressViewModel_DoYouReallyWantToCancelUpdate,
                    SoftwareTexts.T_UpdateProgressViewModel_CancelUpdate, MessageBoxButton.YesNo, MessageBoxImage.Question) !=
                MessageBoxResult.Yes)
            {
                return false;
            }
            // Set before cancelling so the completion handler, which then reports a cancelled
            // update, returns immediately and shows no dialog.
            ClosingAccepted = true;
            // Null-conditional because StartUpdate may not have run or may have found no
            // deployment.
            _applicationDeployment?.UpdateAsyncCancel();
            return true;
        }

        private void ApplicationDeploymentUpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            // BeginInvoke queues the update onto the captured UI dispatcher without waiting, since
            // deployment events may be raised on another thread.
            _dispatcher.BeginInvoke(new Action(() =>
            {
                // Divides by 1024 * 1024, so 5,242,880 bytes becomes 5.0.
                MegBytesTotal = e.BytesTotal / 1048576.0;
                MegBytesCompleted = e.BytesCompleted / 1048576.0;

                // Avoids dividing by zero while the total size is still reported as 0.
                if (e.BytesTotal > 0)
                {
                    // For example, 3,145,728 of 12,582,912 bytes gives 25.0.
                    Progress = e.BytesCompleted * 100.0 / e.BytesTotal;

                }
                else
                {
                    Progress = 0;
                }

                // The epsilon comparison effectively demands exactly 100, so busy is set only when
                // completed equals a nonzero total during the file download; 99.99 clears it, and
                // any later event below 100 clears it again.
                if (Math.Abs(Progress - 100.0) < double.Epsilon && Progress > 0 && e.State == DeploymentProgressState.DownloadingApplicationFiles)
                {
                    IsBusy = true;
                }
                else
                {
                    IsBusy = false;
                }

                // Its setter also refreshes DeploymentProgressStateText when the state changes.
                DeploymentProgressState = e.State;
                FileGroup = e.Group;
            }));
        }

        private void ApplicationDeploymentUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Skips even queueing the dispatcher action once cancellation has been accepted.
            if (ClosingAccepted)
            {
                return;
            }

            _dispatcher.BeginInvoke(new Action(() =>
            {
                // Checked again on the UI thread because ClosingAccepted may change between
                // queueing and running; setting it next makes the rest run at most once.
                if (ClosingAccepted)
                {
                    return;
                }

                ClosingAccepted = true;
                IsBusy = false;
                UpdateInProgress = false;

                // Unsubscribes through CurrentDeployment rather than the stored field.
                if (ApplicationDeployment.CurrentDeployment != null)
                {
                    ApplicationDeployment.CurrentDeployment.UpdateCompleted -= ApplicationDeploymentUpdateCompleted;
                    ApplicationDeployment.CurrentDeployment.UpdateProgressChanged -= ApplicationDeploymentUpdateProgressChanged;
                }

                try
                {
                    // A cancelled update ends here without a dialog and without closing View.
                    if (e.Cancelled)
                    {
                        return;
                    }

                    if (e.Error != null)
                    {
                        // The error text is shown, then the window closes without any restart.
                        MessageBoxEx.Show(View, e.Error.Message, SoftwareTexts.T_Error_UpdateNotPossible_366, MessageBoxButton.OK, MessageBoxImage.Error);
                        View.Close();
                        return;
                    }

                    var result = MessageBoxEx.Show(View, SoftwareTexts.T_Restart_TheUpdateOfCDTIsNowCompleteToActivateThe_370, SoftwareTexts.T_Restart_Restart_369, MessageBoxButton.OKCancel, MessageBoxImage.Question);

                    if (result == MessageBoxResult.OK)
                    {
                        View.Close();
                        // Restart starts a new instance of the application, then Shutdown ends
                        // this one, so the new instance runs the updated version.
                        System.Windows.Forms.Application.Restart();
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        // Declining only closes the window; the current process keeps running the
                        // old version.
                        View.Close();
                    }
                }
                catch (Exception exception)
                {
                    // Failures from the dialogs, closing or restart are only logged, since this
                    // runs inside a queued dispatcher action.
                    Log.Error(exception);
                }
            }));
        }

        /// <summary>
        ///     Progress in 0% bis 100%
        /// </summary>
        public double Progress
        {
            get => _progress;
            // MvvmLight's Set raises PropertyChanged only when the value actually differs.
            set => Set(nameof(Progress), ref _progress, value);
        }

        /// <summary>
        /// Summe der Bytes die in dem Updatevorgang heruntergeladen werden sollen
        /// </summary>
        public double? MegBytesTotal
        {
            get => _megBytesTotal;
            // Holds megabytes, assigned by the progress handler as BytesTotal / 1048576.
            set => Set(nameof(MegBytesTotal), ref _megBytesTotal, value);
        }

        /// <summary>
        /// Bytes, die im Updatevorgang heruntergeladen worden sind
        /// </summary>
        public double? MegBytesCompleted
        {
            get => _megBytesCompleted;
            // Holds megabytes, assigned as BytesCompleted / 1048576.
            set => Set(nameof(MegBytesCompleted), ref _megBytesCompleted, value);
        }

        /// <summary>
        /// Steuert ob der Cancel Button angezeigt wird.
        /// </summary>
        public bool ShowCancelButton
        {
            get => _showCancelButton;
            // Only the constructor assigns it, always to false.
            private set => Set(nameof(ShowCancelButton), ref _showCancelButton, value);
        }

        /// <summary>
        /// Steuert ob der Ok Button angezeigt wird.
        /// </summary>
        public bool ShowOkButton
        {
            get => _showOkButton;
            // Only the constructor assigns it, always to false.
            private set => Set(nameof(ShowOkButton), ref _showOkButton, value);
        }

        /// <summary>
        /// Beschreibt den Status des Deployment der App
        /// </summary>
        public string DeploymentProgressStateText
        {
            get => _deploymentProgressStateText;
            set => Set(nameof(DeploymentProgressStateText), ref _deploymentProgressStateText, value);
        }

        /// <summary>
        /// Zeigt an, ob der Updatevorgang noch läuft.
        /// </summary>
        public bool UpdateInProgress
        {
            get => _updateInProgress;
            private set => Set(nameof(UpdateInProgress), ref _updateInProgress, value);
        }

        private DeploymentProgressState _deploymentProgressState;

        /// <summary>
        /// Steuert den Progressbar-Balken.
        /// </summary>
        public DeploymentProgressState DeploymentProgressState
        {
            get => _deploymentProgressState;

            set
            {
                // Equal values return early, so repeated progress events with the same state
                // neither raise PropertyChanged nor reset the text.
                if (value == _deploymentProgressState)
                {
                    return;
                }

                _deploymentProgressState = value;
                RaisePropertyChanged(nameof(DeploymentProgressState));

                // Keeping the text update in the setter ties every state change to a matching
                // text.
                UpdateDeploymentProgressStateText(value);
            }
        }

        private void UpdateDeploymentProgressStateText(DeploymentProgressState deploymentProgressState)
        {
            switch (deploymentProgressState)
            {
                case DeploymentProgressState.DownloadingDeploymentInformation:
                    DeploymentProgressStateText = SoftwareTexts.T_ClickOnceUpdate_DownloadingDeploymentInformation;
                    break;
                case DeploymentProgressState.DownloadingApplicationInformation:
                    DeploymentProgressStateText = SoftwareTexts.T_ClickOnceUpdate_DownloadingApplicationInformation;
                    break;
                case DeploymentProgressState.DownloadingApplicationFiles:
                    DeploymentProgressStateText = SoftwareTexts.T_ClickOnceUpdate_DownloadingApplicationFiles;
                    break;
                default:
                    // Any value outside the three handled states throws, and the exception escapes
                    // the dispatcher action in the progress handler.
                    throw new ArgumentOutOfRangeException();
            }
        }
        private string _fileGroup;
        /// <summary>
        /// Zeigt an, welche Dateien beim Updatevorgang gerade heruntergeladen werden.
        /// </summary>
        public string FileGroup
        {
            get => _fileGroup;
            // Assigned from the event's Group on every progress event.
            set => Set(nameof(FileGroup), ref _fileGroup, value);
        }

        private bool _updateIsCompleting;
        /// <summary>
        /// Zeigt an, ob das Update gerade abgschlossen wird.
        /// Z.B.: Ausblenden des Updatefensters, wenn der Updatedownload abgeschlossen ist.
        /// </summary>
        public bool UpdateIsCompleting { get => _updateIsCompleting; set => Set(nameof(UpdateIsCompleting), ref _updateIsCompleting, value); }

        /// <summary>
        ///  Im Fenster ist die Schließen-Operationen akzeptiert und darf ausgeführt werden.
        /// </summary>
        public bool ClosingAccepted { get; private set; }
    }
}
