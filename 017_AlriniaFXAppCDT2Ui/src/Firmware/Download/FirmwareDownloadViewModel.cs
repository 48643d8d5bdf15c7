/*
 * Lists the firmware versions a server offers for one chosen product variant, downloads the ones
 * the user checks and records them as local. Choosing a variant builds a new download service for
 * it and reloads the list. Each download and list call returns a result that CheckAndShowMessage
 * turns into a go/stop decision plus a warning. IsBusy guards both the loading and downloading
 * phases. VersionsRead is raised after a non-empty list has been filled so the window can adjust
 * its grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using DynamicData;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    /// <summary>
    /// Window model behind the firmware download dialog; the list is loaded only after the view has
    /// loaded and a variant has been chosen.
    /// </summary>
    public class FirmwareDownloadViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Replaced by Init each time the variant changes; downloads, deletes and local checks all
        /// go through whichever instance is current.
        /// </summary>
        private RenlanixFirmwareDownloadService _currentRenlanixFirmwareDownloadService;
        public event EventHandler VersionsRead;
        private readonly ProductType _productType;
        private readonly int? _variant;
        /// <summary>
        /// When set, only versions of this generation are listed; a null value lists all
        /// generations.
        /// </summary>
        private readonly EGeneration? _connectedGeneration;
        private FirmwareDescriptionWrapper _selectedVersion;
        public ObservableCollection<FirmwareDescriptionWrapper> VersionItems { get; }
        public ObservableCollection<ValueDisplayItem<ProductVariant>> AllDeviceIdentTypes { get; }

        public FirmwareDescriptionWrapper SelectedVersion
        {
            get { return _selectedVersion; }
            set { Set(ref _selectedVersion, value); }
        }
        public bool IsConnectionMode { get; }

        private ProductVariant _productVariant;
        /// <summary>
        /// Setting a new variant rebuilds the service and reloads the version list.
        /// </summary>
        public ProductVariant ProductVariant
        {
            get { return _productVariant; }
            set
            {
                // Changes are dropped while a load or download is running, so the service cannot
                // be swapped mid-operation.
                if (IsBusy) { return; }

                if (value == _productVariant) { return; }

                Set(ref _productVariant, value);

                // Init is started without being awaited, so the setter returns before the versions
                // are read.
                Init();
            }
        }

        private RelayCommand _startDownloadCmd;
        /// <summary>
        /// Enabled only while at least one listed version is checked.
        /// </summary>
        public RelayCommand StartDownloadCmd => _startDownloadCmd ?? (_startDownloadCmd =
                                                    _startDownloadCmd = new RelayCommand(StartDownload, () => VersionItems.Any(x => x.IsChecked)));

        private RelayCommand _deleteLocalVersionCmd;
        /// <summary>
        /// Enabled only when the selected version is marked local; a false return from the service
        /// shows a generic error.
        /// </summary>
        public RelayCommand DeleteLocalVersionCmd => _deleteLocalVersionCmd ?? (_deleteLocalVersionCmd =
                                                         new RelayCommand(() =>
                                                         {
                                                             if (!_currentRenlanixFirmwareDownloadService.DeleteLocalVersion(SelectedVersion))
                                                             {
                                                                 MessageBoxEx.ShowError(View, SoftwareTexts.T_FirmwareDownloadViewModel_AnUnknownErrorOccurred);
                                                             }
                                                         }, () => SelectedVersion?.IsLocal ?? false));

        /// <summary>
        /// The variant must match one of the Renlanix variants created here, or OnViewLoaded will
        /// throw when it looks it up.
        /// </summary>
        public FirmwareDownloadViewModel(ProductType productType, int? variant, EGeneration? connectedGeneration = null)
        {
            _productType = productType;
            _variant = variant;
            _connectedGeneration = connectedGeneration;
            // Connection mode means a device generation was passed in, which narrows the version
            // list.
            IsConnectionMode = connectedGeneration.HasValue;

            VersionItems = new ObservableCollection<FirmwareDescriptionWrapper>();
            // The release flag is passed to the factory, so release and non-release builds can
            // offer different variant sets.
            AllDeviceIdentTypes = new ObservableCollection<ValueDisplayItem<ProductVariant>>(ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion));
        }

        protected override void OnViewLoaded()
        {
            // Initialize combobox
            ProductVariant = AllDeviceIdentTypes.First(x => x.Value.ProductType == _productType && x.Value.Variant == _variant).Value;
        }

        /// <summary>
        /// Builds a service for the current variant and closes the dialog as cancelled when reading
        /// versions fails.
        /// </summary>
        private async Task Init()
        {
            _currentRenlanixFirmwareDownloadService = new RenlanixFirmwareDownloadService(_productVariant, SpecialFolders.AppDocumentsPathFirmware, View);

            if (!await ReadAvailableVersionsAsync())
            {
                CloseCancel();
            }
        }

        /// <summary>
        /// Downloads each checked version in turn, saves it and updates its flags.
        /// </summary>
        private async void StartDownload()
        {
            // Lazy query: it is evaluated as the loop runs, not snapshotted here.
            var checkedItemes = VersionItems.Where(x => x.IsChecked);

            BusyMessage = SoftwareTexts.T_FirmwareDownloadViewModel_TheSelecetedFirmwareFilesAreDownloaded;
            IsBusy = true;

            try
            {
                foreach (var checkedItem in checkedItemes)
                {
                    try
                    {
                        var returnDownloadFirmware = await _currentRenlanixFirmwareDownloadService.DownloadFirmwareAsync(checkedItem.ReleaseInfoVersion);

                        if (!CheckAndShowMessage(returnDownloadFirmware))
                        {
                            // A non-success result stops the remaining downloads; finally still
                            // clears IsBusy.
                            return;
                        }

                        // The downloaded firmware belongs to the checked item it was requested for.
                        var actuatorFirmwareDescription = checkedItem;

                        _currentRenlanixFirmwareDownloadService.SaveFirmwareStream(returnDownloadFirmware, actuatorFirmwareDescription);

                        AlriniaStatisticsLogger.SendEvent(new DownloadFirmwareVersionEvent(checkedItem.Name, _productVariant.MapToActuatorType()));

                        // Unchecking and marking local happen only after the stream is saved, so a
                        // failed save leaves the item checked.
                        checkedItem.IsChecked = false;
                        checkedItem.IsLocal = true;
                    }
                    catch (Exception)
                    {
                        // An exception only reports this version; the loop then moves on to the
                        // next checked item.
                        IsBusy = false;

                        MessageBoxEx.Show(
                            SoftwareTexts.T_FirmwareDownloadViewModel_TheDownloadOfFirmwareFailed.Replace("$VERSION$", checkedItem.Name),
                            SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns false on an error result or an exception, which makes Init close the dialog; an
        /// empty server list returns true without raising VersionsRead.
        /// </summary>
        private async Task<bool> ReadAvailableVersionsAsync()
        {
            try
            {
                BusyMessage = SoftwareTexts.T_FirmwareDownloadViewModel_TheAvailableFirmwareVersionsAreLoaded;
                IsBusy = true;

                // Cleared first so an error leaves an empty list rather than versions of the
                // previous variant.
                VersionItems.Clear();

                var returnFirmwareAvailable = await _currentRenlanixFirmwareDownloadService.ReadAvailableVersionsAsync();

                if (!CheckAndShowMessage(returnFirmwareAvailable))
                {
                    return false;
                }

                if (!returnFirmwareAvailable.Versions.Any())
                {
                    return true;
                }

                var firmwareDownloads = new List<FirmwareDescriptionWrapper>();

                foreach (var releaseInfo in returnFirmwareAvailable.Versions)
                {
                    // The variant number is parsed from the version name; no data definition name
                    // is available here.
                    var embeddedVersion = new EmbeddedVersion(releaseInfo.VersionName, null);

                    if (embeddedVersion.VariantNumber == ProductVariant.Variant)
                    {
                        var deviceGen = _productVariant.GetGeneration(embeddedVersion.FirmwareVersion);
                        // In connection mode a version whose derived generation differs from the
                        // connected device is skipped.
                        if (_connectedGeneration.HasValue && deviceGen != _connectedGeneration)
                        {
                            continue;
                        }

                        // A version counts as local if any local record contains this version name.
                        var isExistLocal = _currentRenlanixFirmwareDownloadService
                            .VersionInfoFile.VersionInfoItems.Any(x => x.FirmwareVersionName.Trim().Contains(releaseInfo.VersionName.Trim()));

                        firmwareDownloads.Add(new FirmwareDescriptionWrapper(
                            _currentRenlanixFirmwareDownloadService.CreateFirmwareDescription(releaseInfo),
                            releaseInfo,
                            isExistLocal,
                            releaseInfo.HasArtefact));
                    }
                }

                // Sorted by name as text, descending: "2.9" comes before "2.10" because '9' is
                // greater than '1'.
                firmwareDownloads.OrderByDescending(x => x.Name)
                    .ForEach(x => VersionItems.Add(x));

                // Raised only after the items are added, so a handler sees the full list.
                VersionsRead?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                Log.Error(e);

                MessageBoxEx.Show(View,
                   SoftwareTexts.T_FirmwareDownloadViewModel_AnUnknownErrorOccurred + "\n\n" + e.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);

                return false;
            }
            finally
            {
                IsBusy = false;
            }

            return true;
        }

        /// <summary>
        /// Returns true for Success and FileAlreadyExist. Every other result is logged with its
        /// HTTP status, shown as a warning, and returns false.
        /// </summary>
        private bool CheckAndShowMessage(ReleaseInfoResult result)
        {
            string warningText = null;

            switch (result.Result)
            {
                case ReleaseInfoResultType.Success:
                case ReleaseInfoResultType.FileAlreadyExist:
                    {
                        return true;
                    }
                case ReleaseInfoResultType.ServerNotReachable:
                    {
                        warningText = SoftwareTexts.T_RenlanixFirmwareDownloadService_ServerNotAvailable;
                        break;
                    }
                case ReleaseInfoResultType.AuthenticationFailed:
                    {
                        warningText = SoftwareTexts.T_RenlanixFirmwareDownloadService_AuthenticationFailed;
                        break;
                    }
                case ReleaseInfoResultType.ProductVariantNotSupported:
                    {
                        warningText = SoftwareTexts.T_RenlanixFirmwareDownloadService_TheDeviceTypeIsUnknown;
                        break;
                    }
                case ReleaseInfoResultType.Exception:
                    {
                        warningText = SoftwareTexts.T_FirmwareDownloadViewModel_AnUnknownErrorOccurred;
                        break;
                    }
                case ReleaseInfoResultType.AccessFailed:
                    {
                        warningText = SoftwareTexts.ParameterNoPermission;
                        break;
                    }
                case ReleaseInfoResultType.ServerTimeout:
                    {
                        warningText = SoftwareTexts.T_Global_ATimeoutHasOccurredTheRequestWasNotAnswer_3508;
                        break;
                    }
                default:
                    {
                        // Unlisted result types fall back to the result's own text.
                        warningText = result.ToString();
                        break;
                    }
            }

            Log.Error(string.Format("{0} - HTTP-Status: {1}", warningText, result.HttpStatusCode), result.Exception);

            // Shown through the application dispatcher so the message box opens on the UI thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                MessageBoxEx.ShowWarning(View, warningText);
            });

            return false;
        }
    }
}
