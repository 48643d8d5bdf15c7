/*
 * Lets the user pick a device type and the source of its default data (a firmware version, a data
 * definition version or an XML definition file), then loads a data definition for that choice when
 * OK is pressed. Setting SelectedProductType clears both version selections, refills
 * FirmwareVersions and DataDefinitionVersions from the product's static version tables, and
 * preselects the first entry of each. CloseOK uses OfflineDeviceSource to decide which version or
 * file applies, builds SelectedInfo, and in creation mode replaces RenlanixDeviceInfoService.
 * After an OK close, callers read SelectedVersion, SelectedInfo and RenlanixDeviceInfoService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.MEC3;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Profox;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.RSTX100;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Sxy;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Tigron;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using MoreLinq;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class SelectDeviceTypeWindowViewModel : BaseWindowViewModel
    {
        private readonly IUserInfoManager _userInfoManager;
        /// <summary>
        /// Set once in the constructor. In CloseOK it decides whether a definition is actually
        /// loaded or only SelectedInfo is rebuilt.
        /// </summary>
        private readonly bool _creationMode;

        private ProductVariant _selectedProductType;
        private bool _isDeviceTypeReadOnly;
        private OfflineDeviceSource _offlineDeviceSource;
        private GenerationVersion _selectedDataDefinitionVersion;
        private GenerationVersion _selectedFirmwareVersion;
        private string _selectedDefinitionFilePath;
        private bool _showDataDefinitionSelection;
        private bool _showDefinitionFileSelection;

        public ObservableCollectionEx<ValueDisplayItem<ProductVariant>> DeviceTypes { get; }
        public ObservableCollectionEx<ValueDisplayItem<GenerationVersion>> FirmwareVersions { get; }
        public ObservableCollectionEx<ValueDisplayItem<GenerationVersion>> DataDefinitionVersions { get; }
        /// <summary>
        /// Assigned only in CloseOK and only in creation mode; this class never sets it anywhere
        /// else.
        /// </summary>
        public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; private set; }
        /// <summary>
        /// Set in CloseOK from the chosen source. It is null for the definition-file source, and
        /// that null is what routes CloseOK into the XML loading branch.
        /// </summary>
        public GenerationVersion SelectedVersion { get; private set; }

        public ProductVariant SelectedProductType
        {
            get => _selectedProductType;
            set
            {
                // The return value of Set is ignored, so reassigning the same product still clears
                // both selections, rebuilds the lists and reselects the first entries.
                Set(() => SelectedProductType, ref _selectedProductType, value);
                SelectedDataDefinitionVersion = null;
                SelectedFirmwareVersion = null;
                UpdateAvailableVersions();
            }
        }

        public bool IsDeviceTypeReadOnly
        {
            get => _isDeviceTypeReadOnly;
            set => Set(() => IsDeviceTypeReadOnly, ref _isDeviceTypeReadOnly, value);
        }

        public OfflineDeviceSource OfflineDeviceSource
        {
            get => _offlineDeviceSource;
            set => Set(() => OfflineDeviceSource, ref _offlineDeviceSource, value);
        }

        public GenerationVersion SelectedDataDefinitionVersion
        {
            get => _selectedDataDefinitionVersion;
            set => Set(() => SelectedDataDefinitionVersion, ref _selectedDataDefinitionVersion, value);
        }

        public GenerationVersion SelectedFirmwareVersion
        {
            get => _selectedFirmwareVersion;
            set => Set(() => SelectedFirmwareVersion, ref _selectedFirmwareVersion, value);
        }

        public string SelectedDefinitionFilePath
        {
            get => _selectedDefinitionFilePath;
            set => Set(() => SelectedDefinitionFilePath, ref _selectedDefinitionFilePath, value);
        }

        public bool ShowDataDefinitionSelection
        {
            get => _showDataDefinitionSelection;
            set => Set(() => ShowDataDefinitionSelection, ref _showDataDefinitionSelection, value);
        }

        public bool ShowDefinitionFileSelection
        {
            get => _showDefinitionFileSelection;
            set => Set(() => ShowDefinitionFileSelection, ref _showDefinitionFileSelection, value);
        }

        /// <summary>
        /// A new instance is created on every CloseOK attempt before loading starts. If loading
        /// fails, it is left holding only the source, with no Info text.
        /// </summary>
        public DefaultConfigInfo SelectedInfo { get; set; }

        /// <summary>
        /// productType and variant preselect the device. dataDefVersion together with generation
        /// preselects a data definition version and switches the source to DataDefinitionVersion.
        /// </summary>
        public SelectDeviceTypeWindowViewModel(IUserInfoManager userInfoManager, bool creationMode = true, ProductType? productType = null, int? variant = null, EGeneration generation = default, string dataDefVersion = null)
        {
            _userInfoManager = userInfoManager;
            _creationMode = creationMode;

            ShowDataDefinitionSelection = true;
            ShowDefinitionFileSelection = true;
            OfflineDeviceSource = OfflineDeviceSource.FirmwareVersion;

            // RSTX100 variants are offered only when the caller passes ProductType.RSTX100 and are
            // filtered out otherwise.
            DeviceTypes = new ObservableCollectionEx<ValueDisplayItem<ProductVariant>>(
                ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion)
                    .Where(x => x.Value.ProductType != ProductType.RSTX100 || productType == ProductType.RSTX100));
            FirmwareVersions = new ObservableCollectionEx<ValueDisplayItem<GenerationVersion>>();
            DataDefinitionVersions = new ObservableCollectionEx<ValueDisplayItem<GenerationVersion>>();

            var settings = ViewModelLocator.Instance.Settings;

            if (productType is not null)
            {
                // RST3 always maps to the first entry of DeviceTypes and ignores variant. Other
                // product types are resolved through the factory using the given variant.
                SelectedProductType = productType == ProductType.RST3
                    ? DeviceTypes.First().Value
                    : ProductVariantsFactory.GetProductVariant(DeviceTypes, productType.Value, variant);
            }
            else
            {
                // Falls back to the first device type when the preferred type from user settings
                // gives no variant. First() throws if DeviceTypes is empty.
                SelectedProductType = ProductVariantsFactory.GetProductVariant(DeviceTypes, settings.UserSettings.PreferredProductType) ?? DeviceTypes.First().Value;
            }

            if (!string.IsNullOrWhiteSpace(dataDefVersion))
            {
                // The SelectedProductType setter has already filled DataDefinitionVersions at this
                // point. A match needs both the version string and the generation. Without a match
                // the first, newest entry is used, or null if the product has no versions.
                SelectedDataDefinitionVersion = DataDefinitionVersions.FirstOrDefault(x =>
                                                    x.Value.EmbeddedVersion.DataDefinitionVersionString == dataDefVersion && x.Value.Generation == generation)?.Value
                                                ?? DataDefinitionVersions.FirstOrDefault()?.Value;

                OfflineDeviceSource = OfflineDeviceSource.DataDefinitionVersion;
            }
        }

        protected override async void CloseOK()
        {
            // Each source maps to the version that will be loaded. A cancelled file dialog returns
            // here before any busy state or SelectedInfo is touched.
            switch (OfflineDeviceSource)
            {
                case OfflineDeviceSource.FirmwareVersion:
                    SelectedVersion = SelectedFirmwareVersion;
                    break;
                case OfflineDeviceSource.DataDefinitionVersion:
                    SelectedVersion = SelectedDataDefinitionVersion;
                    break;
                case OfflineDeviceSource.DefinitionFile:
                    if (!SelectDefinitionFile())
                    {
                        return;
                    }
                    SelectedVersion = null;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The busy indicator is raised only after the source is resolved, so a cancelled file
            // dialog never leaves the window busy.
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_SelectDeviceTypeWindowViewModel_DatadefinitionsAreLoaded;

            SelectedInfo = new DefaultConfigInfo(OfflineDeviceSource);

            try
            {
                if (SelectedVersion is not null)
                {
                    // Outside creation mode nothing is loaded and RenlanixDeviceInfoService keeps
                    // its previous value. Only the description of the default values is rebuilt.
                    if (_creationMode)
                    {
                        // Loads the embedded data definition for the product type and embedded
                        // version, reading resources keyed by product type, variant and
                        // generation. The result is then wrapped together with the embedded
                        // version.
                        RenlanixDeviceInfoService = RenlanixDeviceInfoService.Create(await DataDefinitionServiceRenlanix.CreateAndLoad(SelectedProductType.ProductType, SelectedVersion.EmbeddedVersion, _userInfoManager, new ResourceStreamProviderDataDefinition(SelectedProductType.ProductType, SelectedProductType.Variant, SelectedVersion.Generation)), SelectedVersion.EmbeddedVersion);
                    }

                    SelectedInfo.Info = SoftwareTexts.T_FirmwareSaveWindow_DefaultValues + " - ";

                    // Only FirmwareVersion and DataDefinitionVersion reach this branch, so the
                    // else branch always describes a firmware version by its three-number string.
                    if (OfflineDeviceSource == OfflineDeviceSource.DataDefinitionVersion)
                    {
                        SelectedInfo.Info += SoftwareTexts.T_SelectDeviceTypeWindow_SelectDatadefinitionversion + " " + SelectedVersion.EmbeddedVersion.DataDefinitionVersionString;
                    }
                    else
                    {
                        SelectedInfo.Info += SoftwareTexts.T_SelectDeviceTypeWindow_SelectFirmwareversion + " " + SelectedVersion.EmbeddedVersion.FirmwareVersionWith3Numbers;
                    }
                }
                else
                {
                    if (_creationMode)
                    {
                        var definitionService = new DataDefinitionServiceRenlanix(_userInfoManager);

                        // Reads the XML file whose path SelectDefinitionFile stored just before,
                        // while still inside the try block, so a bad file ends in the error
                        // message below.
                        await definitionService.LoadFromXmlFileAsync(SelectedDefinitionFilePath, false);
                        RenlanixDeviceInfoService = RenlanixDeviceInfoService.Create(definitionService);
                    }

                    SelectedInfo.Info = SoftwareTexts.T_FirmwareSaveWindow_DefaultValues + " - " + SelectedDefinitionFilePath;
                    // FileName is filled only for the definition-file source. The version branch
                    // leaves it unset.
                    SelectedInfo.FileName = SelectedDefinitionFilePath;
                }
            }
            catch (Exception e)
            {
                // Busy is cleared before the modal message is shown. Returning without
                // base.CloseOK keeps the dialog open with the current selections so the user can
                // choose again.
                IsBusy = false;
                MessageBoxEx.Show(View, SoftwareTexts.T_SelectDeviceTypeWindowViewModel_TheSelectedDataDefinitionFileCouldNotBeLoaded + Environment.NewLine + Environment.NewLine + e.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            IsBusy = false;
            base.CloseOK();
        }

        /// <summary>
        /// Drives whether OK is enabled. The definition-file source is always allowed because its
        /// file is chosen on click. The version sources need a selection, which is null when the
        /// product has no version table, for example RST3, Innovex, R1 or RXP.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            if (OfflineDeviceSource == OfflineDeviceSource.DataDefinitionVersion && SelectedDataDefinitionVersion == null)
                return false;

            if (OfflineDeviceSource == OfflineDeviceSource.FirmwareVersion && SelectedFirmwareVersion == null)
                return false;

            return true;
        }

        private void UpdateAvailableVersions()
        {
            // Both lists are materialised with ToList before ClearAndAddRange replaces their
            // contents.
            FirmwareVersions.ClearAndAddRange(GetOrderedFirmwareVersions(SelectedProductType)
                .Select(x => new ValueDisplayItem<GenerationVersion>(x, x.EmbeddedVersion.FirmwareVersionWith3Numbers))
                .ToList());

            DataDefinitionVersions.ClearAndAddRange(GetOrderedDataDefVersions(SelectedProductType)
                .Select(x => new ValueDisplayItem<GenerationVersion>(x, GetDataDefinitionDisplayName(x))).ToList());

            // The lists are sorted newest first, so these preselect the newest versions. Each is
            // null when its list is empty.
            SelectedFirmwareVersion = FirmwareVersions.FirstOrDefault()?.Value;
            SelectedDataDefinitionVersion = DataDefinitionVersions.FirstOrDefault()?.Value;
        }

        private string GetDataDefinitionDisplayName(GenerationVersion version)
        {
            var sb = new StringBuilder(version.EmbeddedVersion.DataDefinitionVersionString);

            CheckAndAddGeneration(sb, version.Generation);

            return sb.ToString();
        }

        /// <summary>
        /// Gen1 and lower add nothing. A later generation appends its enum name in parentheses, so
        /// a value named Gen2 turns "x.y.z" into "x.y.z (Gen2)".
        /// </summary>
        private void CheckAndAddGeneration(StringBuilder sb, EGeneration generation)
        {
            if (generation <= EGeneration.Gen1)
                return;

            sb.Append($" ({generation})");
        }

        /// <summary>
        /// Device types without a version table map to no versions here. Unknown product types throw.
        /// </summary>
        private static IEnumerable<GenerationVersion> GetEmbeddedVersions(ProductVariant productVariant)
        {
            // Product types mapped to null have no embedded version table and end up with empty
            // lists.
            var versions = productVariant.ProductType switch
            {
                ProductType.AC2 => DeviceInfoServiceAC2.Versions,
                ProductType.SGx => DeviceInfoServiceSxy.Versions,
                ProductType.TIGRON => DeviceInfoServiceTigron.Versions,
                ProductType.PROFOX => DeviceInfoServiceProfox.Versions,
                ProductType.MEC3 => DeviceInfoServiceMEC3.Versions,
                ProductType.Innovex => null,
                ProductType.R1 or ProductType.RXP => null,
                ProductType.RST3 => null,
                ProductType.RSTX100 => DeviceInfoServiceRSTX100.Versions,
                _ => throw new ArgumentOutOfRangeException(),
            };

            // Keeps only entries whose embedded variant number equals the selected variant. The
            // null tables become an empty sequence.
            return versions?.Where(x => x.EmbeddedVersion.VariantNumber == productVariant.Variant) ?? Enumerable.Empty<GenerationVersion>();
        }

        private static IEnumerable<GenerationVersion> GetOrderedDataDefVersions(ProductVariant productVariant)
        {
            // Deduplicates by generation together with the version string, so one data definition
            // shipped in two generations is listed twice. Sorting is by major, minor, build and
            // then generation, all descending, so with 3.2.0 in Gen1 and Gen2 the Gen2 entry comes
            // first.
            return GetEmbeddedVersions(productVariant)
                .DistinctBy(x => (x.Generation, x.EmbeddedVersion.DataDefinitionVersionString))
                .OrderByDescending(x => x.EmbeddedVersion.DataDefinitionVersion.Major)
                .ThenByDescending(x => x.EmbeddedVersion.DataDefinitionVersion.Minor)
                .ThenByDescending(x => x.EmbeddedVersion.DataDefinitionVersion.Build)
                .ThenByDescending(x => x.Generation);
        }

        private static IEnumerable<GenerationVersion> GetOrderedFirmwareVersions(ProductVariant productVariant)
        {
            // Deduplicates by firmware string alone, so the same firmware in two generations
            // appears once. DistinctBy keeps the first occurrence in table order, and that entry's
            // Generation is the one later used for loading.
            return GetEmbeddedVersions(productVariant)
                .DistinctBy(x => x.EmbeddedVersion.FirmwareVersionWith3Numbers)
                .OrderByDescending(x => x.EmbeddedVersion.FirmwareVersion.Major)
                .ThenByDescending(x => x.EmbeddedVersion.FirmwareVersion.Minor)
                .ThenByDescending(x => x.EmbeddedVersion.FirmwareVersion.Build)
                .ThenByDescending(x => x.Generation);
        }

        private bool SelectDefinitionFile()
        {
            var file = string.Empty;

            // The dialog starts in the Personal folder and filters for XML files. It returns false
            // on cancel, and the stored path then stays unchanged.
            if (!OpenFileDialogEx.ShowDialog(ref file, new FileDialogSettings(Environment.SpecialFolder.Personal, "SelectDeviceTypeDefFile", FileExtensionType.Xml)))
                return false;

            SelectedDefinitionFilePath = file;
            return true;
        }
    }
}
