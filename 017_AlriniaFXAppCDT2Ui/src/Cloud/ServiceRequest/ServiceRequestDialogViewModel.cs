/*
 * Drives a dialog that collects a subject, a description, a case type, device serial numbers and
 * file attachments, then submits them as a service case to a cloud service. Each serial number
 * added to the collection gets a throttled subscription to its property changes, which checks the
 * number locally and then remotely and updates its IsValidating, IsValid and Error flags.
 * Confirming the dialog refuses to submit until every serial number has IsValid true. It then
 * enters a busy state, sends the request with a cancellation token that the cancel button can
 * trigger, logs statistics and shows the result. Subscriptions are disposed when an entry leaves
 * the collection and when the view closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service;
using Alrinia.Client.Modules.ERP.Common.Logic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.DataDefinition.Renlanix.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using ReactiveUI.Fody.Helpers;
using AttachmentFile = Alrinia.Client.Modules.Utils.Common.Logic.Files.AttachmentFile;
using Alrinia.Client.Modules.Cloud.Common.Logic.Coralink;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.ServiceRequest;

/// <summary>
/// Implements ICancelableBusy so the busy layer can offer a cancel button during transmission;
/// CancelButtonCommand is enabled only while busy and not already cancelling.
/// </summary>
public class ServiceRequestDialogViewModel : BaseWindowViewModel, ICancelableBusy
{
    private readonly CDT2Settings _cdt2Settings;
    /// <summary>
    /// Captured so that validation errors raised on the Rx throttle's timer thread can be shown
    /// through the UI dispatcher.
    /// </summary>
    private readonly Dispatcher   _dispatcher;
    /// <summary>
    /// Created per dialog for the current cloud user and used only to create the service case.
    /// </summary>
    private readonly CoralinkService     _coralinkService;
    /// <summary>
    /// Used only for the remote serial number check in ValidateSerialNumber.
    /// </summary>
    private readonly DeviceWebDataService _deviceDocsService;
    
    /// <summary>
    /// Replaced on every submission after the previous source is disposed;
    /// CancelTransmitServiceRequest cancels whichever one is current.
    /// </summary>
    private CancellationTokenSource _cancellationToken;
    private string                  _subject;
    private string                  _description;
    private ServiceCaseType         _selectedServiceCaseType;
    private string                  _cancelButtonTitle;
    private bool                    _showCancelButton;
    private bool                    _isCancelling;
    
    public ObservableCollection<AttachmentFile> Attachments { get; }
    public ObservableCollection<SerialNumber>   SerialNumbers    { get; }

    public ICommand CancelButtonCommand { get; set; }

    /// <summary>
    /// Filled in the constructor. The switch there adds only the five types it names, so any other
    /// value the helper returns reaches default and is skipped.
    /// </summary>
    public List<ValueDescriptionItem> ServiceCaseTypes { get; }

    public string Subject
    {
        get => _subject;
        set => Set(ref _subject, value);
    }
    public string Description
    {
        get => _description;
        set => Set(ref _description, value);
    }
    public ServiceCaseType SelectedServiceCaseType
    {
        get => _selectedServiceCaseType;
        set => Set(ref _selectedServiceCaseType, value);
    }

    public string CancelButtonTitle
    {
        get => _cancelButtonTitle;
        set => Set(ref _cancelButtonTitle, value);
    }

    public bool ShowCancelButton
    {
        get => _showCancelButton;
        set => Set(ref _showCancelButton, value);
    }

    public bool IsCancelling
    {
        get => _isCancelling;
        set => Set(ref _isCancelling, value);
    }
    public RelayCommand<AttachmentFile> RemoveAttachmentCommand { get; }
    public RelayCommand<SerialNumber>   RemoveSerialNumberCommand { get; }
    public RelayCommand                 AddAttachmentCommand { get; }
    
    /// <summary>
    /// serialNumbers must not be null, because it is enumerated below. Subject and description may
    /// be null, and the dialog then opens with empty fields.
    /// </summary>
    public ServiceRequestDialogViewModel(CDT2Settings cdt2Settings, List<string> serialNumbers, string subject = null, string problemDescription = null, ServiceCaseType serviceCaseType = ServiceCaseType.TechnicalSupport)
    {
        // This is the dispatcher of the constructing thread, so the dialog has to be built on the
        // UI thread for the error messages in ValidateSerialNumber to be marshalled correctly.
        _dispatcher = Dispatcher.CurrentDispatcher;
        _cdt2Settings = cdt2Settings;
        _coralinkService = new CoralinkService(ViewModelLocator.Instance.UserViewModel.CloudUser, false);
        _deviceDocsService = new DeviceWebDataService(ViewModelLocator.Instance.UserViewModel.CloudUser);
        Subject = subject;
        Description = problemDescription;
        ServiceCaseTypes = new List<ValueDescriptionItem>();
        foreach (ServiceCaseType type in EnumHelper<ServiceCaseType>.GetValues(new[] { ServiceCaseType.Other, ServiceCaseType.Complaint }))
        {
            string text;
            switch (type)
            {
                case ServiceCaseType.InhouseRepair:
                    text = SoftwareTexts.ServiceCaseInhouseRepair;
                    break;
                case ServiceCaseType.SalesDevice:
                    text = SoftwareTexts.ServiceCaseSalesDevice;
                    break;
                case ServiceCaseType.SalesSparePart:
                    text = SoftwareTexts.ServiceCaseSalesSparePart;
                    break;
                case ServiceCaseType.FieldServiceRepair:
                    text = SoftwareTexts.ServiceCaseFieldServiceRepair;
                    break;
                case ServiceCaseType.TechnicalSupport:
                    text = SoftwareTexts.ServiceCaseTechnicalSupport;
                    break;
                default:
                    continue;
            }
            ServiceCaseTypes.Add(new ValueDescriptionItem(type, text));
        }
        SelectedServiceCaseType = serviceCaseType;
        Attachments = new ObservableCollection<AttachmentFile>();
        SerialNumbers = new ObservableCollection<SerialNumber>();
        // Subscribed before the initial numbers are added below, so every entry, including those
        // passed in, receives its validation subscription.
        SerialNumbers.CollectionChanged += SerialNumbersOnCollectionChanged;
        AddAttachmentCommand = new RelayCommand(AddAttachment);
        RemoveAttachmentCommand = new RelayCommand<AttachmentFile>(RemoveAttachment);
        // Removal is offered only for entries that already hold a non-empty number.
        RemoveSerialNumberCommand = new RelayCommand<SerialNumber>(RemoveSerialNumber, o => o != null && !string.IsNullOrEmpty(o.Number));
        CancelButtonCommand = new RelayCommand(CancelTransmitServiceRequest, () => IsBusy && !IsCancelling);
        foreach (string serialNumber in serialNumbers)
        {
            SerialNumber obj = new SerialNumber();
            // The entry is added before Number is set, so the assignment raises PropertyChanged on
            // an already subscribed object, and each initial number is validated after the 500 ms
            // throttle.
            SerialNumbers.Add(obj);
            obj.Number = serialNumber;
        }
    }

    /// <summary>
    /// Substitutes the field name into the $FIELDNAME$ placeholder of the localized text.
    /// </summary>
    public void OnFormValidationFailed(string fieldName)
    {
        MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_IncompleteInput.Replace("$FIELDNAME$", fieldName));
    }

    /// <summary>
    /// Has three outcomes. SignalrTimeout with a list of invalid numbers shows those numbers one
    /// per line with a request to correct them. Any other non-OK result, including SignalrTimeout
    /// without a list, shows a generic error with the result text. OK passes the case id and any
    /// rejected attachments on.
    /// </summary>
    public void ExceuteResult(CloudResultCreateServiceCase result)
    {
        if (result.Result == ECloudResult.SignalrTimeout && result.InvalidSerialNumbers != null)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(SoftwareTexts.T_ServiceRequest_InvalidSerialNumbers);
            stringBuilder.AppendLine();
            foreach (string invalidSerialNumber in result.InvalidSerialNumbers)
            {
                stringBuilder.AppendLine(invalidSerialNumber);
            }

            stringBuilder.AppendLine();
            stringBuilder.AppendLine(SoftwareTexts.T_ServiceRequest_PleaseCorrect);
            MessageBoxEx.ShowError(View, stringBuilder.ToString());
        }
        else if (result.Result != ECloudResult.OK)
        {
            MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_ErrorOccuredWhileCreatingServiceCase + " " + result.Result.GetText());
        }
        else
        {
            string caseId = result.Id;
            // ErrorFiles may be null, which yields a null errorBag; OnCreateServiceCaseCompleted
            // accepts that.
            AttachmentFile[] errorBag = result.ErrorFiles?.Select(x => new AttachmentFile(x.FullName)).ToArray();
            OnCreateServiceCaseCompleted(caseId, errorBag);
        }
    }
    
    /// <summary>
    /// Rejected attachments are listed by file name inside the success message. Answering Yes opens
    /// the case page built from caseId; a launch failure is only logged.
    /// </summary>
    public void OnCreateServiceCaseCompleted(string caseId, AttachmentFile[] errorBag)
    {
        base.IsBusy = false;
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendLine(SoftwareTexts.T_ServiceRequest_ServiceCaseSuccessfullyCreated);
        stringBuilder.AppendLine();
        if (errorBag != null && errorBag.Any())
        {
            stringBuilder.AppendLine(SoftwareTexts.T_ServiceRequest_InvalidFileAttachments);
            foreach (AttachmentFile attachmentFile in errorBag)
            {
                stringBuilder.AppendLine(attachmentFile.FileName);
            }
            stringBuilder.AppendLine();
        }
        stringBuilder.AppendLine(SoftwareTexts.T_ServiceRequest_ViewInAlriniaCloud);
        if (MessageBoxEx.ShowQuestion(View, stringBuilder.ToString(), SoftwareTexts.T_ServiceRequest_ServiceCaseCreated, MessageBoxResult.Yes, MessageBoxImage.Question, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
        {
            string text = "https://cloud.example/activities/" + caseId;
            try
            {
                // UseShellExecute must be true so that an address opens in the default handler
                // rather than being treated as an executable path.
                Process.Start(new ProcessStartInfo(text) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }

    /// <summary>
    /// Disables OK while a submission is running, so a second request cannot start.
    /// </summary>
    protected override bool CloseOKCanExecute()
    {
        return !IsBusy;
    }
    /// <summary>
    /// The checks run in order and each failure returns early, leaving the dialog open with its
    /// input intact.
    /// </summary>
    protected override async void CloseOK()
    {
        if (string.IsNullOrEmpty(Subject))
        {
            MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_SubjectEmpty);
            return;
        }
        if (string.IsNullOrEmpty(Description))
        {
            MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_ProblemDescriptionEmpty);
            return;
        }
        if (SerialNumbers.Count == 0)
        {
            MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_SerialNumberEmpty);
            return;
        }
        // IsValid is nullable. Null, which ValidateSerialNumber sets while a check runs or after
        // it threw, blocks submission just as false does.
        if (SerialNumbers.Any(x => x.IsValid != true))
        {
            MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_InvalidSerialNumberSpecified);
            return;
        }
        // Entries with an empty Number are left out of the request.
        ServiceCaseParam serviceCase = new ServiceCaseParam
        {
            CaseTitle = Subject,
            SerialNumbers = SerialNumbers.Where(x => !string.IsNullOrEmpty(x.Number)).Select(x => x.Number).ToList(),
            Description = Description,
            Type = SelectedServiceCaseType
        };
        
        IsCancelling = false;
        base.IsBusy = true;
        ShowCancelButton = true;
        CancelButtonTitle = SoftwareTexts.T_ServiceRequest_CancelTransmission;
        base.BusyMessage = SoftwareTexts.T_ServiceRequest_ServceCaseIsBeingTransferred;
        // Disposes the source from any earlier attempt before creating a fresh one for this
        // transmission.
        _cancellationToken?.Dispose();
        _cancellationToken = new CancellationTokenSource();

        // Attachment paths are passed as FileInfo objects; the token lets the cancel button signal
        // this call.
        CloudResultCreateServiceCase cloudResult = await _coralinkService.CreateServiceCaseAsync(serviceCase, Attachments.Select(x => new FileInfo(x.FilePath)).ToList(), _cancellationToken.Token);

        // Runs after the call returns, whatever its result. Each attachment is reported with its
        // extension and its size in megabytes, rounded to two decimals with an invariant format;
        // for example, 3,145,728 bytes / 1,048,576 gives "3.00".
        foreach (AttachmentFile attachment in Attachments.ToList())
        {
            FileInfo fi = new FileInfo(attachment.FilePath);
            double fileSize = Math.Round(fi.Length / 1048576.0, 2);
            AlriniaStatisticsLogger.SendEvent(new AttachFileToServiceRequestEvent(Path.GetExtension(attachment.FileName), fileSize.ToString("f2", CultureInfo.InvariantCulture)));
        }

        AlriniaStatisticsLogger.SendEvent(new SendServiceRequestEvent());

        // Busy is cleared before the result message appears; OnCreateServiceCaseCompleted clears
        // it again on success.
        base.IsBusy = false;
        ExceuteResult(cloudResult);
        // The dialog closes only on OK; after any failure it stays open so the user can correct
        // the input and resend.
        if (cloudResult.Result == ECloudResult.OK)
        {
            base.CloseOK();
        }
    }

    /// <summary>
    /// Asks for confirmation only if something has been entered; the question defaults to No, and
    /// No keeps the dialog open.
    /// </summary>
    protected override void CloseCancel()
    {
        if (!string.IsNullOrEmpty(Subject) || !string.IsNullOrEmpty(Description) || SerialNumbers.Any(x => !string.IsNullOrEmpty(x.Number)) || Attachments.Any())
        {
            if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_ServiceRequest_DoYouReallyWantToCancelTheServiceRequest, SoftwareTexts.T_ServiceRequest_CancelServiceRequest, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }
        }

        base.CloseCancel();
    }
    
    /// <summary>
    /// Detaches the collection handler and disposes each entry's subscription, so no validation
    /// runs after the view has closed.
    /// </summary>
    protected override void OnViewClosed()
    {
        SerialNumbers.CollectionChanged -= SerialNumbersOnCollectionChanged;
        foreach (SerialNumber serialNumber in SerialNumbers)
        {
            serialNumber.SerialNumberObservable.Dispose();
        }
    }
    /// <summary>
    /// Add attaches a validation subscription to each new entry, and Remove disposes it. Replace,
    /// Move and Reset are ignored.
    /// </summary>
    private void SerialNumbersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                foreach (SerialNumber serialNumber in e.NewItems)
                {
                    // Throttle waits until property changes have paused for 500 ms, so typing
                    // "12345" quickly triggers one validation instead of five.
                    serialNumber.SerialNumberObservable = Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(h => serialNumber.PropertyChanged += h, h => serialNumber.PropertyChanged -= h)
                                                                    .Select(x => x)
                                                                    .Throttle(TimeSpan.FromMilliseconds(500))
                                                                    .DistinctUntilChanged()
                                                                    .Subscribe(ValidateSerialNumber);
                }
                break;
            case NotifyCollectionChangedAction.Replace:
            case NotifyCollectionChangedAction.Move:
                break;
            case NotifyCollectionChangedAction.Remove:
                foreach (SerialNumber serialNumber in e.OldItems)
                {
                    serialNumber.SerialNumberObservable.Dispose();
                }
                break;
            case NotifyCollectionChangedAction.Reset:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    
    }
    /// <summary>
    /// async void because it is an Rx subscriber. Any property change other than Number is ignored.
    /// </summary>
    private async void ValidateSerialNumber(EventPattern<PropertyChangedEventArgs> eventPattern)
    {
        if (eventPattern.EventArgs.PropertyName != nameof(SerialNumber.Number))
        {
            return;
        }

        object sender = eventPattern.Sender;
        if (!(sender is SerialNumber serialNumber))
        {
            return;
        }
        
        // Resets the entry to validating, unknown and error-free before checking it.
        serialNumber.IsValidating = true;
        serialNumber.IsValid = null;
        serialNumber.Error = false;
        // A number that fails the local format check is marked invalid without contacting the
        // server.
        if (!NumberValidator.IsValidSerialNumber(serialNumber.Number))
        {
            serialNumber.IsValid = false;
        }
        else
        {
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            // The server check is abandoned after 15 seconds; the resulting cancellation surfaces
            // as an exception and takes the catch path.
            tokenSource.CancelAfter(15000);
            try
            {
                DeviceWebDataResultType deviceWebDataResultType = await _deviceDocsService.CheckNumberAsync(serialNumber.Number, tokenSource.Token);
                // Only an OK result marks the number valid; every other result type marks it
                // invalid.
                serialNumber.IsValid = deviceWebDataResultType == DeviceWebDataResultType.OK;

            }
            catch (Exception ex)
            {
                // Error is set and IsValid left null, which keeps submission blocked until the
                // number is checked again.
                serialNumber.Error = true;
                serialNumber.IsValid = null;
                // Marshalled to the UI dispatcher because this code runs on the throttle's thread.
                await _dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_ServiceRequest_ErrorDuringValidationOfSerialNumber.Replace("$SERIALNUMBER$", serialNumber.Number) + "\n" + ex.Message);
                }));
            }
            
        }
        // Reached on the format failure, server result and exception paths alike.
        serialNumber.IsValidating = false;
    }
    /// <summary>
    /// Requery is forced so the commands' CanExecute states, such as OK, are reevaluated after the
    /// list shrinks.
    /// </summary>
    private void RemoveSerialNumber(SerialNumber serialNumber)
    {
        if (SerialNumbers.Contains(serialNumber))
        {
            SerialNumbers.Remove(serialNumber);
        }

        CommandManager.InvalidateRequerySuggested();
    }
    private void AddAttachment()
    {
        List<string> fileNames = new List<string>();
        if (Client.Modules.ViewTemplates.FX.View.Dialogs.File.OpenFileDialogEx.ShowDialog(fileNames, new Client.Modules.ViewTemplates.FX.View.Dialogs.File.FileDialogSettings(Environment.SpecialFolder.Personal, "ServiceRequestAddAttachment", new List<Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType>(), new List<Client.Modules.Core.Common.Logic.Base.Files.FileGroupExtensionType> { Client.Modules.Core.Common.Logic.Base.Files.FileGroupExtensionType.ServiceRequestAttachmentFiles }, SoftwareTexts.T_SelectAttachment, true)) && fileNames.Any())
        {
            // Only selected paths that still exist are added; the same file can be added more than
            // once.
            foreach (string fileName in fileNames.Where(File.Exists))
            {
                 Attachments.Add(new AttachmentFile(fileName));
            }
        }
    }
    private void RemoveAttachment(AttachmentFile attachment)
    {
        if (Attachments.Contains(attachment))
        {
            Attachments.Remove(attachment);
        }
    }
    /// <summary>
    /// Setting IsCancelling disables CancelButtonCommand and hides the button, so cancellation is
    /// requested only once per transmission. It signals the token passed to the awaited call in
    /// CloseOK.
    /// </summary>
    private void CancelTransmitServiceRequest()
    {
        IsCancelling = true;
        ShowCancelButton = false;
        base.BusyMessage = SoftwareTexts.T_ServiceRequest_TransferIsBeingCancelled;
        _cancellationToken?.Cancel();
    }
}
