/*
 * Lets the user look up documents for a serial or order number through DeviceWebDataService, shows
 * them as a tree and downloads them as PDF files into per-order folders under
 * SpecialFolders.UserDocumentsPathDeviceDocs. Search validates the input, asks the service whether
 * the number is known, and then either reuses a result from the in-memory order cache or fetches
 * the order. LoadDocuments builds the tree in Documents and a flat list of every document item.
 * DownloadDocument and DownloadAllDocuments both write files through DownloadDocumentImpl, and
 * every file or folder path is built by GetFilePath or GetOrderBaseDirectoryPath and checked by
 * EnsureInsideDeviceDocsDirectory. Each long operation sets IsBusy, which disables the other
 * commands, and replaces the shared cancellation source that the cancel command triggers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Network;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Mapper;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;
using FolderTreeViewItem = Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models.FolderTreeViewItem;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.ViewModels
{
    /// <summary>
    /// IsBusy and BusyMessage are not declared here and come from the base class. Every search and
    /// download sets IsBusy while it waits, and the CanExecute checks of the commands read it, so a
    /// new search or download cannot start from the UI while one is running.
    /// </summary>
    public class DeviceInfoClientViewModel : BaseWindowViewModel, ICancelableBusy
    {
        #region Fields

        /// <summary>
        /// Flat list of every document item added to the tree, however deeply it is nested.
        /// Documents holds only the top level, so AllSelected, DownloadAllDocumentsCommand and
        /// DownloadAllDocuments all work on this list.
        /// </summary>
        private readonly ObservableCollectionEx<DocumentTreeViewItem> _documentsList;
        /// <summary>
        /// Serial number items taken from the order positions. LoadOrderNumberRelatedDocuments
        /// fills it, and ResetDocuments clears it together with the tree.
        /// </summary>
        private readonly ObservableCollectionEx<SerialNumberTreeViewItem> _serialNumbersList;
        /// <summary>
        /// Earlier search results for the lifetime of this view model. Search removes any entry
        /// with the same number before it adds a new one, so there is at most one entry per number,
        /// which the SingleOrDefault lookups in Search depend on.
        /// </summary>
        private readonly List<CachedOrder> _cachedOrders;

        /// <summary>
        /// Order that was last loaded into the tree. ResetDocuments sets it to null at the start of
        /// every search, and it is set again only when a search succeeds. Its No selects the order
        /// folder for OpenDownloadDirectory and for the folder prompt after a batch download.
        /// </summary>
        private DeviceWebDataOrder? _currentOrder;

        /// <summary>
        /// Replaced by a new source at the start of each search or download, so CancelButtonPressed
        /// cancels only the operation started most recently.
        /// </summary>
        private CancellationTokenSource? _cancellationTokenSource;

        private readonly DeviceWebDataService _deviceDocsService;

        private string _serialOrOrderNumber;
        /// <summary>
        /// Raw user input. Search works on a trimmed, upper-cased copy and does not write that copy
        /// back here. The setter raises PropertyChanged only when the value actually changes.
        /// </summary>
        public string SerialOrOrderNumber
        {
            get { return _serialOrOrderNumber; }
            set
            {
                if (value == _serialOrOrderNumber)
                    return;

                _serialOrOrderNumber = value;
                RaisePropertyChanged(nameof(SerialOrOrderNumber));
            }
        }

        private bool _showCancelButton;
        public bool ShowCancelButton
        {
            get { return _showCancelButton; }
            set
            {
                if (value == _showCancelButton)
                    return;

                _showCancelButton = value;
                RaisePropertyChanged(nameof(ShowCancelButton));
            }
        }

        private string? _cancelButtonTitle;
        public string? CancelButtonTitle
        {
            get { return _cancelButtonTitle; }
            set
            {
                if (value == _cancelButtonTitle)
                    return;

                _cancelButtonTitle = value;
                RaisePropertyChanged(nameof(CancelButtonTitle));
            }
        }

        private double _downloadProgress;
        public double DownloadProgress
        {
            get => _downloadProgress;
            set => Set(ref _downloadProgress, value);
        }

        private bool _isProgressIndeterminate;
        public bool IsProgressIndeterminate
        {
            get => _isProgressIndeterminate;
            set => Set(ref _isProgressIndeterminate, value);
        }

        private bool _searchExecuted;
        public bool SearchExecuted
        {
            get => _searchExecuted;
            set => Set(ref _searchExecuted, value);
        }

        private bool _allSelected;
        public bool AllSelected
        {
            get { return _allSelected; }
            set
            {
                // There is no equality check, so every assignment writes MarkForDownload on all
                // documents in the flat list. AddDocuments assigns true after each batch, so
                // loading a search result marks every document again, including those added
                // earlier.
                _allSelected = value;
                _documentsList.ForEach(x => x.MarkForDownload = value);
                RaisePropertyChanged(nameof(AllSelected));
            }
        }

        /// <summary>
        /// Constant; input of a number is always allowed.
        /// </summary>
        public bool NumberInsertionEnabled => true;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Root of the tree shown to the user. After an order-number search it holds the
        /// order-level documents followed by one folder per position. After a serial-number search
        /// it holds the order-level documents and the matching position's documents side by side.
        /// </summary>
        public ObservableCollectionEx<TreeViewItemBase> Documents { get; }

        #region Texts

        /// <summary>
        /// These texts are expression-bodied, so they are read from SoftwareTexts on every access
        /// rather than captured once when the view model is built.
        /// </summary>
        private string GEO_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_AnErrorOccurredWhenOpeningTheGe_4524;
        private string ERROR_DESCR_TEXT => SoftwareTexts.T_Global_ErrorDescription_3491;
        private string ERROR_TEXT => SoftwareTexts.T_Global_Error_3490;
        private string FILE_EXISTS_TEXT => SoftwareTexts.T_DeviceInfoClient_AtLeastOneOfTheSelectedFilesAlr_4536;
        private string OVERRIDE_TEXT => SoftwareTexts.T_DownloadedDocumentsScreen_Overwrite_3820;
        private string PLEASE_WAIT_TEXT => SoftwareTexts.T_ProcessDataMonitorNeu_PleaseWait_4250;
        private string DOCS_DOWNLOAD_TEXT => SoftwareTexts.T_DeviceInfoClient_DocumentsAreBeingDownloaded_4537;
        private string DOWNLOAD_DIRECTORY_TEXT => SoftwareTexts.T_DeviceInfoClient_DoYouWishToOpenTheDirectoryCont_4538;
        private string OPEN_DIRECTORY_TEXT => SoftwareTexts.T_DeviceInfoClient_OpenDirectory_4539;
        private string OPEN_DIR_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_AnErrorOccurredWhenTryingToOpen_4540;
        private string SHALL_FILES_DOWNLOADED_TEXT => SoftwareTexts.T_DeviceInfoClient_DoYouWantToDownloadTheSelectedF_4541;
        private string UPDATE_FILES_TEXT => SoftwareTexts.T_DeviceInfoClient_UpdateFile_4542;
        private string TRY_OPEN_FILE_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_AnErrorOccurredWhenTryingToOpen_4543;
        private string DOC_DOWNLOAD_TEXT => SoftwareTexts.T_DocumentViewerScreen_DownloadInProgressPleaseWai_3425;
        private string OPEN_DOWNLOADED_DOC_TEXT => SoftwareTexts.T_DeviceInfoClient_DoYouWantToOpenTheDownloadedDoc_4544;
        private string OPEN_DOC_TEXT => SoftwareTexts.T_DeviceInfoClient_OpenDocument_4545;
        private string TRY_OPEN_DOC_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_AnErrorOccurredWhenTryingToDown_4546;
        /// <summary>
        /// Contains a "$NUMBER$" placeholder, which Search replaces with the normalised input.
        /// </summary>
        private string ENTERED_NUMBER_WRONG_FORMAT_TEXT => SoftwareTexts.T_DeviceInfoClient_TheNumberNUMBEREnteredDoesNotCo_4547;
        private string INVALID_INPUT_TEXT => SoftwareTexts.T_Messages_InvalidInput_868;
        private string SN_TEXT => SoftwareTexts.T_Global_SerialNumber_3919;
        private string ORDERNUMBER_TEXT => SoftwareTexts.T_Global_OrderNumber_3502;
        /// <summary>
        /// Contains a "$CONTEXTSTRING$" placeholder, which Search replaces with the serial number
        /// or order number label.
        /// </summary>
        private string NUMBER_CACHE_FOUND_TEXT => SoftwareTexts.T_DeviceInfoClient_TheCONTEXTSTRINGWasFoundInTheCa_4548;
        private string LOAD_FROM_CACHE_TEXT => SoftwareTexts.T_DeviceInfoClient_LoadFromCache_4549;
        private string AVAILABLE_DOCS_WILL_BE_SEARCHED_TEXT => SoftwareTexts.T_DeviceInfoClient_SearchingForAvailableDocuments_4551;
        private string CANCEL_TEXT => SoftwareTexts.T_SnapshotAnalyzer_Abort_4438;
        private string NO_DOCS_FOUND_FOR_NUMBER_TEXT => SoftwareTexts.T_DeviceInfoClient_NoDocumentsWereFoundCorrespondi_4552;
        private string NO_DOCS_FOUND_TEXT => SoftwareTexts.T_DeviceInfoClient_NoDocumentsFound_4553;
        private string ORDER_NO_POS_FOUND_TEXT => SoftwareTexts.T_DeviceInfoClient_TheOrderDoesNotContainAnyPositi_4554;
        private string ORDER_NO_POS_WITH_SN_FOUND_TEXT => SoftwareTexts.T_DeviceInfoClient_TheOrderDoesNotContainAnyPositi_4555;
        private string TIMEOUT_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_ATimeoutHasOccurredTheServerDid_4567;
        private string TRY_GET_AVAILABLE_DOCS_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_AnErrorHasOccurredWhileTryingTo_4568;
        private string LOGIN_ERROR_TEXT => SoftwareTexts.T_DeviceInfoClient_LoginFailed_4569;

        #endregion Texts

        #region Commands

        /// <summary>
        /// Unlike the other commands this one has a setter, so it can be replaced after
        /// construction.
        /// </summary>
        public ICommand CancelButtonCommand { get; set; }

        public RelayCommand StartSearchCmd { get; }

        public RelayCommand<DocumentTreeViewItem> DownloadDocumentCommand { get; }

        public RelayCommand DownloadAllDocumentsCommand { get; }

        public RelayCommand OpenDownloadDirectoryCommand { get; }

        #endregion Commands

        #endregion Properties

        #region Constructors

        public DeviceInfoClientViewModel(string serialOrOrderNumber)
        {
            SerialOrOrderNumber = serialOrOrderNumber;
            Documents = new ObservableCollectionEx<TreeViewItemBase>();

            _documentsList = new ObservableCollectionEx<DocumentTreeViewItem>();
            _serialNumbersList = new ObservableCollectionEx<SerialNumberTreeViewItem>();
            _cachedOrders = new List<CachedOrder>();

            _deviceDocsService = new DeviceWebDataService(ViewModelLocator.Instance.UserViewModel.CloudUser,
                null);

            // Enabled only when no operation is running and something has been typed. Search trims
            // the input, so whitespace-only input passes this check and then fails validation.
            StartSearchCmd = new RelayCommand(Search, () => !IsBusy && !string.IsNullOrEmpty(SerialOrOrderNumber));
            DownloadDocumentCommand = new RelayCommand<DocumentTreeViewItem>(DownloadDocument, _ => !IsBusy);
            // Enabled only when at least one document is marked and nothing is running. WPF
            // re-queries this condition, and the code forces a re-query after loading a result and
            // after each document of a batch.
            DownloadAllDocumentsCommand =
                new RelayCommand(DownloadAllDocuments, () => _documentsList.Any(s => s.MarkForDownload) && !IsBusy);
            // Cancelling makes sense only while an operation is running, so the command is
            // disabled otherwise.
            CancelButtonCommand = new RelayCommand(CancelButtonPressed, () => IsBusy);
            OpenDownloadDirectoryCommand = new RelayCommand(OpenDownloadDirectory);
            ShowCancelButton = true;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Opens the order folder if an order is loaded and its folder already exists; otherwise it
        /// opens the root documents folder. Any exception, including the one thrown by the
        /// containment check in GetOrderBaseDirectoryPath, is shown to the user instead of being
        /// propagated.
        /// </summary>
        private void OpenDownloadDirectory()
        {
            var directory = SpecialFolders.UserDocumentsPathDeviceDocs;
            try
            {
                if (_currentOrder is not null)
                {
                    var orderPath = GetOrderBaseDirectoryPath(_currentOrder.No);
                    if(Directory.Exists(orderPath))
                    {
                        directory = orderPath;
                    }
                }
                // With UseShellExecute set to true, a directory path is opened by the shell's
                // default handler instead of being run as a program.
                Process.Start(new ProcessStartInfo(directory) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex);
            }
        }

        private void CancelButtonPressed()
        {
            // Null before the first operation, in which case nothing happens. Operations only
            // watch the token, so cancelling takes effect at their next check or inside the
            // service call.
            _cancellationTokenSource?.Cancel();
        }

        private async void DownloadAllDocuments()
        {
            // The selection is captured before the prompt, so the batch downloads exactly the
            // documents that were marked at the moment the command ran.
            var documents = _documentsList.Where(s => s.MarkForDownload).ToList();

            try
            {
                // GetFilePath without createDirectory only computes paths. It throws for a
                // document that is not a PDF or for a path that resolves outside the documents
                // folder; the catch below then aborts the whole batch before any download starts.
                var existingFiles = documents.Select(item => GetFilePath(item)).Any(File.Exists);

                // A single prompt covers the whole batch. Cancel aborts everything, while OK
                // overwrites every existing file in the selection.
                if (existingFiles && MessageBoxEx.Show(View, FILE_EXISTS_TEXT, OVERRIDE_TEXT, 
                                                       MessageBoxButton.OKCancel, 
                                                       MessageBoxImage.Exclamation) == MessageBoxResult.Cancel)
                    return;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowError(exc);
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            // Start BusyLayer
            IsBusy = true;
            // The progress is determinate here because each completed document advances the bar by
            // one step.
            IsProgressIndeterminate = false;
            DownloadProgress = 0;
            BusyMessage = $"{DOCS_DOWNLOAD_TEXT} {PLEASE_WAIT_TEXT}";
            var anyDocumentSuccessfulDownloaded = false;
            for (var index = 0; index < documents.Count; index++)
            {
                // Cancellation is checked between documents. A document that is already
                // downloading receives the same token and returns false once the request is
                // cancelled.
                if (_cancellationTokenSource.IsCancellationRequested)
                    break;
                var item = documents[index];

                // A failed document has already shown its own message inside DownloadDocumentImpl,
                // so the loop simply continues with the next one.
                if (await DownloadDocumentImpl(item, _cancellationTokenSource.Token))
                {
                    anyDocumentSuccessfulDownloaded = true;
                }

                // Percentage of documents processed, whether or not they succeeded. For example,
                // with 3 documents, after the second one the value is 100 * 2 / 3.0 = 66.67.
                DownloadProgress = (100 * (index + 1)) / (double)documents.Count;
                // Forces WPF to re-evaluate every command's CanExecute, since MarkForDownload and
                // IsBusy can change without the commands being told.
                CommandManager.InvalidateRequerySuggested();
            }
            IsBusy = false;

            // The folder prompt appears only if at least one file was written and the user did not
            // cancel the batch.
            if (anyDocumentSuccessfulDownloaded && !_cancellationTokenSource.IsCancellationRequested)
            {
                if (MessageBoxEx.Show(View, DOWNLOAD_DIRECTORY_TEXT, OPEN_DIRECTORY_TEXT, 
                                      MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    try
                    {
                        // The directory is created if it is missing, so that the shell has
                        // something to open.
                        var directory = GetOrderBaseDirectoryPath(_currentOrder.No);
                        if (!Directory.Exists(directory))
                            Directory.CreateDirectory(directory);
                        Process.Start(new ProcessStartInfo(directory) { UseShellExecute = true });
                    }
                    catch (Exception ex)
                    {
                        // The message shows the full exception text followed by its Message under
                        // a separate heading.
                        MessageBoxEx.Show(View, $"{OPEN_DIR_ERROR_TEXT}: {ex}\n{ERROR_DESCR_TEXT}:\n{ex.Message}",
                                          ERROR_TEXT, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Downloads one document. If the file already exists, the user chooses between updating it
        /// and simply opening the local copy.
        /// </summary>
        private async void DownloadDocument(DocumentTreeViewItem item)
        {
            string filePath;
            try
            {
                filePath = GetFilePath(item);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex);
                return;
            }

            // Cancel at the update prompt means keep the existing file: the local copy is opened
            // and nothing is downloaded. OK falls through to a fresh download that overwrites it.
            if (File.Exists(filePath) && MessageBoxEx.Show(View, SHALL_FILES_DOWNLOADED_TEXT,
                                                           UPDATE_FILES_TEXT,
                                                           MessageBoxButton.OKCancel,
                                                           MessageBoxImage.Exclamation) == MessageBoxResult.Cancel)
            {
                try
                {
                    // Open document
                    Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(View, $"{TRY_OPEN_FILE_ERROR_TEXT}: {ex}\n{ERROR_DESCR_TEXT}:\n{ex.Message}",
                                      ERROR_TEXT, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                return;
            }


            // A new source for this single download, so the cancel button stops this download and
            // not an earlier operation.
            _cancellationTokenSource = new CancellationTokenSource();

            // Start BusyLayer
            DownloadProgress = 0;
            // A single download has no intermediate steps to report, so the bar runs in
            // indeterminate mode.
            IsProgressIndeterminate = true;
            BusyMessage = DOC_DOWNLOAD_TEXT;
            IsBusy = true;
            var downloadSuccess = await DownloadDocumentImpl(item, _cancellationTokenSource.Token);
            IsBusy = false;
            IsProgressIndeterminate = false;

            // After a cancellation the progress is not completed and no prompt is shown;
            // DownloadDocumentImpl returned false silently in that case.
            if (!_cancellationTokenSource.IsCancellationRequested)
            {
                DownloadProgress = 100;

                if (downloadSuccess && MessageBoxEx.Show(View, OPEN_DOWNLOADED_DOC_TEXT,
                                                         OPEN_DOC_TEXT,
                                                         MessageBoxButton.OKCancel,
                                                         MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    try
                    {
                        // Open document
                        Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(View, $"{TRY_OPEN_FILE_ERROR_TEXT}: {ex}\n{ERROR_DESCR_TEXT}:\n{ex.Message}",
                                          ERROR_TEXT, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the file was fully written. Every error path shows its own
        /// message and returns false, except cancellation, which returns false without any message.
        /// </summary>
        private async Task<bool> DownloadDocumentImpl(DocumentTreeViewItem documentTvi, CancellationToken cancellationToken)
        {
            string filePath;
            try
            {
                // Passing true creates the target folder before the download starts. Path errors
                // are reported here, so the callers' own earlier path checks and this one report
                // independently.
                filePath = GetFilePath(documentTvi, true);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex);
                return false;
            }

            var res = await _deviceDocsService.GetDocumentForUrlAsync(documentTvi.Document, cancellationToken);
            // Checked right after the service call, so a cancelled request neither writes a file
            // nor shows an error, whatever the service returned.
            if(cancellationToken.IsCancellationRequested)
                return false;

            if (res.HasError == false)
            {
                try
                {
                    // The using block disposes the stream on every path, including when writing
                    // throws or the token cancels the write.
                    using (var fileStream = FileUtils.GetOrCreateFileWithDirectories(filePath))
                    {
                        await fileStream.WriteAsync(res.DocumentAsByteArray, 0, res.DocumentAsByteArray.Length, cancellationToken);
                        await fileStream.FlushAsync(cancellationToken);
                        // The tree item is marked as downloaded only after the bytes have been
                        // written and flushed.
                        documentTvi.IsDownloaded = true;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(View, ex.Message);
                    return false;
                }
            }

            // Reached only when the service reported an error; each result type maps to its own
            // message.
            switch (res.ReadResultType)
            {
                // These three result types share one generic error message.
                case DeviceWebDataResultType.NotFound:
                case DeviceWebDataResultType.NoDocumentsFound:
                case DeviceWebDataResultType.Unknown:
                    MessageBoxEx.Show(View,
                                      SoftwareTexts.T_FirmwareDownloadViewModel_AnUnknownErrorOccurred,
                                      SoftwareTexts.T_Error,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Exclamation);
                    break;
                case DeviceWebDataResultType.Unauthorized:
                    MessageBoxEx.Show(
                        View,
                        SoftwareTexts.T_CloudApiResult_UserIsNotAuthorized,
                        SoftwareTexts.T_Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    break;
                case DeviceWebDataResultType.ClientIsOffline:
                    MessageBoxEx.Show(View,
                                      SoftwareTexts.CheckInternetConnection,
                                      SoftwareTexts.T_Error,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Exclamation);
                    break;
                case DeviceWebDataResultType.Timeout:
                    MessageBoxEx.Show(View,
                                      SoftwareTexts.T_DeviceInfoClientViewModel_TheDocumentsCantBeFoundBecauseOfTimeout,
                                      SoftwareTexts.T_Warning,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Exclamation);
                    break;
                // The placeholder is filled with the bare file name, without its directory.
                case DeviceWebDataResultType.FileNotFoundError:
                    MessageBoxEx.Show(
                        View,
                        SoftwareTexts.T_DownloadDocumentImpl_TheDocFILEPATHCantBeFoundOnServer.Replace(
                                                "$FILEPATH$",
                                                Path.GetFileName(filePath)),
                        SoftwareTexts.T_Information,
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                    break;
                // The placeholder is filled with the document's display name rather than its file
                // name.
                case DeviceWebDataResultType.FileIsLockedError:
                    MessageBoxEx.Show(
                        View,
                        SoftwareTexts.T_DeviceInfoClientViewModel_TheFileCouldNotBeSavedBecauseItIsAlreadyOpened.Replace(
                                                "$NAME$",
                                                documentTvi.Name),
                        SoftwareTexts.T_Warning,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    break;
                case DeviceWebDataResultType.FileOpenError:
                    MessageBoxEx.Show(View, TRY_OPEN_DOC_ERROR_TEXT, ERROR_TEXT, MessageBoxButton.OK,
                                      MessageBoxImage.Hand);

                    break;
                // These result types show nothing. The method still returns false because the
                // success branch above was not taken.
                case DeviceWebDataResultType.OK:
                case DeviceWebDataResultType.Canceled:
                    break;
                default:
                    // Any result type not listed here throws out of the method instead of
                    // returning false.
                    throw new ArgumentOutOfRangeException();
            }
            return false;
        }

        /// <summary>
        /// Builds and checks the folder for an order. For example, order number "A1" gives the
        /// documents root combined with "A1". A number such as "..\x" resolves outside the root, so
        /// the check throws InvalidOperationException.
        /// </summary>
        private static string GetOrderBaseDirectoryPath(string orderNumber)
        {
            return EnsureInsideDeviceDocsDirectory(Path.Combine(SpecialFolders.UserDocumentsPathDeviceDocs, orderNumber));
        }

        /// <summary>
        /// Throws unless the path, once resolved to a full path, lies in the documents root or one
        /// of its subfolders. When the check passes, it returns the argument unchanged, not its
        /// resolved form.
        /// </summary>
        private static string EnsureInsideDeviceDocsDirectory(string path)
        {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Both sides get exactly one trailing separator before the comparison. Without it, a
            // sibling folder whose name merely begins with the root's name, such as root "Docs"
            // and sibling "DocsOld", would pass the prefix test; the root itself still passes
            // because "Docs\" starts with "Docs\".
            var baseDirectory = Path.GetFullPath(SpecialFolders.UserDocumentsPathDeviceDocs).TrimEnd(separators)
                                + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
            // The comparison ignores case, so paths that differ only in letter case count as the
            // same folder.
            if (!fullPath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException($"The path '{path}' is outside of the documents directory.");
            return path;
        }

        /// <summary>
        /// Order-level documents go directly into the order folder, and position documents go into
        /// a subfolder named after the position. For example, order "A1" with position "XY 2"
        /// becomes root\A1\XY 2.
        /// </summary>
        private static string GetPositionBaseDirectoryPath(DocumentTreeViewItem item)
        {
            var path = GetOrderBaseDirectoryPath(item.OrderNumber);
            if (!item.OrderRelated)
                path = Path.Combine(path, item.Position);
            return path;
        }

        /// <summary>
        /// Combines the position folder with the name from GetFileNameFromDocItem. It throws for a
        /// path outside the documents root and, through the file name, for any MIME type other than
        /// PDF. A folder is created only when createDirectory is true and only after both checks
        /// pass.
        /// </summary>
        private static string GetFilePath(DocumentTreeViewItem item, bool createDirectory = false)
        {
            var path = GetPositionBaseDirectoryPath(item);
            // Only the folder part goes through the correction. The file name built from the
            // document's title is not corrected.
            if (FileHelper.FilePathHasInvalidChars(path))
                path = FileHelper.CheckAndCorrectPath(path);
            // Checked again because the correction above can change the folder path after
            // GetOrderBaseDirectoryPath checked it.
            EnsureInsideDeviceDocsDirectory(path);
            var filePath = EnsureInsideDeviceDocsDirectory(Path.Combine(path, GetFileNameFromDocItem(item)));
            if (createDirectory && !Directory.Exists(path))
                Directory.CreateDirectory(path);
            return filePath;
        }

        /// <summary>
        /// The search flow runs in this order: normalise and validate the input, check the number
        /// with the service, clear the tree, then either load from the cache or fetch from the
        /// service. Only a successful fetch updates the cache and sets _currentOrder.
        /// </summary>
        private async void Search()
        {
            // For example, input " ab12 " becomes "AB12", which is then used for validation, the
            // cache key and the service calls.
            var number = SerialOrOrderNumber.Trim().ToUpper();
            // Validation may rewrite the number through the ref parameter, and the rewritten value
            // is used from here on, including in the error text.
            if (!Validate(ref number, out var numberType))
            {
                MessageBoxEx.Show(View,
                                  ENTERED_NUMBER_WRONG_FORMAT_TEXT.Replace("$NUMBER$", number),
                                  INVALID_INPUT_TEXT,
                                  MessageBoxButton.OK,
                                  MessageBoxImage.Hand);
                return;
            }

            // Only FileNotFoundError stops the search here; every other result continues to the
            // cache check and the fetch.
            var checkResult = await _deviceDocsService.CheckNumberAsync(number);

            if (checkResult == DeviceWebDataResultType.FileNotFoundError)
            {
                MessageBoxEx.Show(View,
                                  NO_DOCS_FOUND_FOR_NUMBER_TEXT,
                                  NO_DOCS_FOUND_TEXT,
                                  MessageBoxButton.OK,
                                  MessageBoxImage.Exclamation);
                return;
            }

            NumberObject numberObject = new NumberObject()
                                        {
                                            Number = number,
                                            NumberType = numberType
                                        };


            // The tree is cleared before the cache prompt, so a search that fails later still
            // leaves the view empty and _currentOrder set to null.
            ResetDocuments();
            _cancellationTokenSource = new CancellationTokenSource();

            var numberTypeStr = SN_TEXT;
            if (numberType == NumberType.OrderNumber)
                numberTypeStr = ORDERNUMBER_TEXT;

            // Entries without an order are ignored here. If more than one entry matched,
            // SingleOrDefault would throw, which the one-entry-per-number rule in the fetch branch
            // prevents.
            var cachedNumber =
                    _cachedOrders.SingleOrDefault(s => s.NumberObject.Number == number && s.Order != null);
            DeviceWebDataOrder? deviceDocOrderData = null;
            bool loadFromCache = false;
            if (cachedNumber != null)
            {
                if (MessageBoxEx.Show(View,
                                      NUMBER_CACHE_FOUND_TEXT.Replace("$CONTEXTSTRING$",
                                                                      numberTypeStr),
                                      LOAD_FROM_CACHE_TEXT,
                                      MessageBoxButton.YesNo,
                                      MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    loadFromCache = true;
                }
            }

            // The cached order is shown without the busy layer or a service call. The new
            // numberObject, not the one stored in the cache, decides whether it is displayed as a
            // serial or an order search.
            if (loadFromCache)
            {
                deviceDocOrderData = cachedNumber.Order;
                LoadDocuments(deviceDocOrderData, numberObject);
                SearchExecuted = true;
                _currentOrder = deviceDocOrderData;
            }
            else
            {
                BusyMessage = $"{AVAILABLE_DOCS_WILL_BE_SEARCHED_TEXT} {PLEASE_WAIT_TEXT}";
                CancelButtonTitle = CANCEL_TEXT;
                IsBusy = true;
                DownloadProgress = 0;
                // Set after IsBusy so the busy layer shows a running indicator while the request
                // for the document list is in progress.
                IsProgressIndeterminate = true;

                // Documents are requested in the language of the current UI culture, mapped to the
                // service's language enum.
                var res = await _deviceDocsService.GetAvailableDocsAsync(numberObject.Number,
                                                                         LanguageMapper.MapToLanguageEnum(LocalizationService.Instance.CurrentCulture.LanguageType),
                                                                         _cancellationTokenSource.Token);
                IsBusy = false;
                IsProgressIndeterminate = false;

                // The user cancelled, so the search ends silently with the tree already cleared.
                if (res.ReadResultType == DeviceWebDataResultType.Canceled)
                {
                    return;
                }

                if (res.HasError == false && res.DeviceWebDataOrder is not null)
                {
                    deviceDocOrderData = res.DeviceWebDataOrder;
                    // Any older entry for the same number is removed, even one without an order,
                    // before the fresh result is stored.
                    var cachedOrderToRemove = _cachedOrders.SingleOrDefault(s => s.NumberObject.Number == number);
                    if (cachedOrderToRemove != null)
                        _cachedOrders.Remove(cachedOrderToRemove);
                    _cachedOrders.Add(new CachedOrder() { NumberObject = numberObject, Order = deviceDocOrderData, TimeStamp = DateTime.Now });
                    LoadDocuments(deviceDocOrderData, numberObject);
                    SearchExecuted = true;
                    _currentOrder = deviceDocOrderData;
                }
                else
                {
                    // Reached when the service reported an error or returned no order; each result
                    // type gets its own message and ends the search.
                    switch (res.ReadResultType)
                    {
                        case DeviceWebDataResultType.NotFound:
                            MessageBoxEx.Show(View,
                                              SoftwareTexts.T_FirmwareDownloadViewModel_AnUnknownErrorOccurred,
                                              SoftwareTexts.T_Error,
                                              MessageBoxButton.OK,
                                              MessageBoxImage.Exclamation);
                            return;
                        case DeviceWebDataResultType.NoDocumentsFound:
                            MessageBoxEx.Show(View,
                                              SoftwareTexts.T_DeviceInfoClientViewModel_NoDocumentsWereFound,
                                              SoftwareTexts.T_Information,
                                              MessageBoxButton.OK,
                                              MessageBoxImage.Information);
                            return;
                        case DeviceWebDataResultType.Unknown:
                            MessageBoxEx.Show(View,
                                              TRY_GET_AVAILABLE_DOCS_ERROR_TEXT,
                                              ERROR_TEXT,
                                              MessageBoxButton.OK,
                                              MessageBoxImage.Hand);
                            return;
                        case DeviceWebDataResultType.Unauthorized:
                            MessageBoxEx.Show(View,
                                              LOGIN_ERROR_TEXT,
                                              ERROR_TEXT,
                                              MessageBoxButton.OK,
                                              MessageBoxImage.Hand);
                            return;
                        case DeviceWebDataResultType.Timeout:
                            MessageBoxEx.Show(View,
                                              TIMEOUT_ERROR_TEXT,
                                              ERROR_TEXT,
                                              MessageBoxButton.OK,
                                              MessageBoxImage.Hand);
                            return;
                        case DeviceWebDataResultType.OK:
                        case DeviceWebDataResultType.FileNotFoundError:
                        case DeviceWebDataResultType.FileIsLockedError:
                        case DeviceWebDataResultType.FileOpenError:
                            // For these result types a message appears only when no order came
                            // back. An order that came back together with an error is neither
                            // shown nor reported.
                            if(res.DeviceWebDataOrder is null)
                            {
                                MessageBoxEx.Show(View,
                                                  NO_DOCS_FOUND_FOR_NUMBER_TEXT,
                                                  NO_DOCS_FOUND_TEXT,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Exclamation);
                            }
                            break;
                        case DeviceWebDataResultType.Canceled:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the tree, both flat lists and the current order together, so the flat lists never
        /// refer to items that are no longer in the tree.
        /// </summary>
        private void ResetDocuments()
        {
            Documents.Clear();
            _documentsList.Clear();
            _serialNumbersList.Clear();
            _currentOrder = null;
        }

        /// <summary>
        /// Chooses the tree layout from the number type. Undefined throws, but Search calls this
        /// only after Validate has rejected Undefined.
        /// </summary>
        private void LoadDocuments(DeviceWebDataOrder order, NumberObject numberObject)
        {
            if (order is null)
                throw new ArgumentNullException(nameof(order));
            if (numberObject is null)
                throw new ArgumentNullException(nameof(numberObject));

            switch (numberObject.NumberType)
            {
                case NumberType.SerialNumber:
                    LoadSerialNumberRelatedDocuments(order, numberObject);
                    break;
                case NumberType.OrderNumber:
                    LoadOrderNumberRelatedDocuments(order);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Forces WPF to re-query the commands so that DownloadAllDocumentsCommand reflects the
            // freshly marked documents.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Adds the order-level documents at the top level, then one folder per position. Inside
        /// each folder a serial-numbers header comes first, followed by the position's documents,
        /// and the serial numbers are listed under the header.
        /// </summary>
        private void LoadOrderNumberRelatedDocuments(DeviceWebDataOrder order)
        {
            AddDocuments(order.Documents, Documents, true, order.No);
            if (order.Positions is null)
                return;

            // Positions without documents are skipped entirely, so their serial numbers are not
            // listed either.
            foreach (var pos in order.Positions.Where(s => s.Documents.Any()))
            {
                // The cleaned article number is used both as the folder caption and as the
                // position subfolder on disk, so the tree and the file layout match.
                var cleanedArticleNo = StringHelper.ReplaceMultipleWhitespaces(pos.ArticleNo);
                var tvi = new FolderTreeViewItem() { TranslatableString = new TranslatableString(cleanedArticleNo) };
                // nameof passes the text's key name, not its translated value, to the
                // TranslatableString.
                var titleSnR = new FolderTreeViewItem() { TranslatableString = new TranslatableString(nameof(SoftwareTexts.T_CalcKeyDialog_SerialNumbers_1076)) };
                tvi.Children.Add(titleSnR);


                // Passing false for orderRelated stores these files in the position subfolder
                // rather than directly in the order folder.
                AddDocuments(pos.Documents, tvi.Children, false, order.No, cleanedArticleNo);

                Documents.Add(tvi);
                foreach (var sn in pos.SerialNumbers)
                {
                    var snTvi = new SerialNumberTreeViewItem() { Name = sn };
                    titleSnR.Children.Add(snTvi);
                    _serialNumbersList.Add(snTvi);
                }
            }
        }

        /// <summary>
        /// Shows the order-level documents plus the documents of the single position whose serial
        /// numbers contain the searched number. That position's documents go to the top level of
        /// the tree, but on disk they are still stored in the position subfolder.
        /// </summary>
        private void LoadSerialNumberRelatedDocuments(DeviceWebDataOrder order, NumberObject numberObject)
        {
            AddDocuments(order.Documents, Documents, true, order.No);
            if (order.Positions is null)
            {
                // The order-level documents have already been added, so they stay visible together
                // with this error.
                MessageBoxEx.Show(View,
                                  ORDER_NO_POS_FOUND_TEXT,
                                  ERROR_TEXT,
                                  MessageBoxButton.OK,
                                  MessageBoxImage.Hand);
                return;
            }

            // SingleOrDefault throws InvalidOperationException if more than one position lists the
            // same serial number.
            var relevantPos = order.Positions.SingleOrDefault(s => s.SerialNumbers.Contains(numberObject.Number));
            if (relevantPos is null)
            {
                MessageBoxEx.Show(View,
                                  ORDER_NO_POS_WITH_SN_FOUND_TEXT.Replace("$NUMBER$", numberObject.Number),
                                  ERROR_TEXT,
                                  MessageBoxButton.OK,
                                  MessageBoxImage.Hand);
                return;
            }

            var cleanedArticleNo = StringHelper.ReplaceMultipleWhitespaces(relevantPos.ArticleNo);
            AddDocuments(relevantPos.Documents, Documents, false, order.No, cleanedArticleNo);
        }

        /// <summary>
        /// Turns service documents into tree items under parent, sorted by title, and registers
        /// each one in the flat list. A null sequence adds nothing and leaves the selection
        /// unchanged.
        /// </summary>
        private void AddDocuments(IEnumerable<DeviceWebDataDocumentType> documents,
                                  ICollection<TreeViewItemBase> parent,
                                  bool orderRelated,
                                  string orderNumber,
                                  string? position = null)
        {
            if (documents is null)
                return;
            foreach (var doc in documents.OrderBy(x => x.Title))
            {
                var docTvi = new DocumentTreeViewItem()
                             { Name = doc.Title,
                               SubTitle = doc.Description,
                               MimeType = doc.MimeType,
                               Additional = doc.Additional,
                               Company = doc.Company,
                               DocType = doc.DocType,
                               FileSize = doc.FileSize,
                               OrderRelated = orderRelated,
                               OrderNumber = orderNumber,
                               Position = position
                             };
                // The languages are copied before the file name is computed, because
                // GetFileNameFromDocItem appends them to the name.
                docTvi.AvailableLanguages.ClearAndAddRange(doc.Languages);
                docTvi.Document = doc;
                // Operating manuals and wiring diagrams append Additional to the subtitle,
                // matching the extra suffix these two types get in their file names.
                if (doc.DocType is DeviceWebDataDocumentTypeDocType.OperatingManual or DeviceWebDataDocumentTypeDocType.WiringDiagram)
                    docTvi.SubTitle = doc.Description + " (" + doc.Additional + ")";

                string filePath;
                try
                {
                    // The path is computed only to test for an existing file; no folder is created
                    // yet. A document whose path cannot be built, for example one that is not a
                    // PDF, is reported and left out of both the tree and the flat list.
                    filePath = GetFilePath(docTvi);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(ex);
                    continue; // Cant do anithing with this document
                }

                // A file that already exists at the computed path counts as downloaded, even if it
                // came from an earlier session.
                if (File.Exists(filePath))
                {
                    docTvi.IsDownloaded = true;
                }

                parent.Add(docTvi);
                _documentsList.Add(docTvi);
            }
            // Marks every document in the flat list for download, not only those added by this
            // call.
            AllSelected = true;
        }

        /// <summary>
        /// The serial-number check runs first and may normalise the number through ref. The
        /// order-number check sees that possibly changed value. Returns false only when neither
        /// check accepts the number.
        /// </summary>
        private static bool Validate(ref string number, out NumberType numberType)
        {
            if (NumberValidator.IsValidSerialNumber(ref number))
                numberType = NumberType.SerialNumber;
            else if (NumberValidator.IsValidOrderNumber(number))
                numberType = NumberType.OrderNumber;
            else
                numberType = NumberType.Undefined;
            return numberType is not NumberType.Undefined;
        }

        /// <summary>
        /// Builds "&lt;Name&gt;[_&lt;Additional&gt;]{_&lt;two-letter language&gt;}.pdf". For
        /// example, an operating manual named "Guide" with Additional "B" and one language whose
        /// enum name starts with "en" becomes "Guide_B_en.pdf".
        /// </summary>
        private static string GetFileNameFromDocItem(DocumentTreeViewItem item)
        {
            var fileName = item.Name;
            if (item.DocType is DeviceWebDataDocumentTypeDocType.OperatingManual or DeviceWebDataDocumentTypeDocType.WiringDiagram)
                fileName += "_" + item.Additional;

            // The undefined language is skipped, so a document with no known language gets no
            // language suffix.
            foreach (var lang in item.AvailableLanguages.Where(s => s != DeviceWebDataLanguageEnum.undefined))
            {
                // Enum.GetName returns null for a value that is not defined in the enum, and such
                // values add no suffix.
                var langAbr = Enum.GetName(typeof(DeviceWebDataLanguageEnum), lang);
                if (langAbr != null)
                    fileName += "_" + langAbr.Substring(0, 2);
            }

            string fileType;
            // PDF is the only accepted MIME type. Any other type throws, and every caller of
            // GetFilePath catches that exception and reports it.
            if (item.MimeType == "application/pdf")
                fileType = ".pdf";
            else
                throw new InvalidOperationException("Unknown MimeType");

            return fileName + fileType;
        }

        #endregion Methods
    }
}
