using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Namur;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix
{
    /// <summary>
    /// Holds one loaded Renlanix data definition (a <see cref="Dataset"/>) and the repositories built
    /// from it: data objects, rules, menu and NAMUR signals.
    /// </summary>
    public class DataDefinitionServiceRenlanix : IDisposable, Base.IDataDefinitionService
    {
        /// <summary>
        /// The general views of the repositories, for actuators that hold the definition as an
        /// <see cref="Base.IDataDefinitionService"/>.
        /// </summary>
        public Base.DataObjects.DataObjectRepository DataObjectRepository => DataObjectRepositoryRenlanix;

        public Base.Menu.MenuRepository MenuRepository => MenuRepositoryRenlanix;

        /// <summary>
        /// The facade built over this definition by its actuator; null until one is set.
        /// </summary>
        public Base.Facade.DataDefinitionFacade DataDefinitionFacade { get; set; }

        /// <summary>
        /// Where the loaded definition came from (resource, file or device), as its loader names it.
        /// </summary>
        public string DataOrigin { get; set; }

        public DataDefinitionServiceRenlanix(IUserInfoManager userInfoManager)
            : this(default(ProductType), null, userInfoManager)
        {
        }

        public DataDefinitionServiceRenlanix(ProductType productType, IUserInfoManager userInfoManager)
            : this(productType, null, userInfoManager)
        {
        }

        public DataDefinitionServiceRenlanix(ProductType productType, int? variant = null, IUserInfoManager userInfoManager = null)
        {
            ProductVariant = new ProductVariant(productType, variant);
            // Without a user info manager (a definition loaded only to work on files) a default one
            // stands in, so data objects and user level rules still have a level to follow.
            UserInfoManager = userInfoManager ?? new User.UserInfoManager();
        }

        /// <summary>
        /// For a connected device: the firmware version, ident type and AC2 variant it reported are
        /// what FirmwareVersion, DeviceIdentType and ProductVariantAC2 give. Only an AC2 carries the
        /// variant as its variant number; other products carry none.
        /// </summary>
        public DataDefinitionServiceRenlanix(ProductType productType, string firmwareVersion, IUserInfoManager userInfoManager,
            DeviceIdentType deviceIdentType, ProductVariantAC2 productVariantAC2)
            : this(productType, productType == ProductType.AC2 ? (int)productVariantAC2 : null, userInfoManager)
        {
            _firmwareVersion = firmwareVersion;
            _deviceIdentType = deviceIdentType;
            _productVariantAC2 = productVariantAC2;
        }

        // The device's values handed in at connect; null when the definition was created without them.
        private readonly string _firmwareVersion;
        private readonly DeviceIdentType? _deviceIdentType;
        private readonly ProductVariantAC2? _productVariantAC2;

        public ProductVariant ProductVariant { get; private set; }

        public ProductType ProductType => ProductVariant.ProductType;

        public IUserInfoManager UserInfoManager { get; }

        public Dataset Dataset { get; private set; }

        /// <summary>
        /// Version of the loaded data definition; null while nothing is loaded.
        /// </summary>
        public string LoadedVersion { get; private set; }

        public bool IsLoaded => Dataset != null;

        public bool IsDisposed { get; private set; }

        public DataObjectRepositoryRenlanix DataObjectRepositoryRenlanix { get; private set; }

        /// <summary>
        /// Serial and order number of the device as their data objects hold them; null while no
        /// definition is loaded or it lacks the parameter.
        /// </summary>
        public string SerialNumber => DataObjectRepositoryRenlanix?.GetRenlanix(Enums.ParameterId.SerialNumber.GetIdentifier())?.ValueAbstract.GetValueAsString();

        public string OrderNumber => DataObjectRepositoryRenlanix?.GetRenlanix(Enums.ParameterId.PRM_1760_OrderNumber.GetIdentifier())?.ValueAbstract.GetValueAsString();

        /// <summary>
        /// Firmware version handed in at connect, else (as the device tag) as the device's data object
        /// holds it; null while no definition is loaded or it lacks the parameter.
        /// </summary>
        public string FirmwareVersion => _firmwareVersion ?? DataObjectRepositoryRenlanix?.GetRenlanix(Enums.ParameterId.PRM_1759_FirmwareVersion.GetIdentifier())?.ValueAbstract.GetValueAsString();

        public string DeviceTag => DataObjectRepositoryRenlanix?.GetRenlanix(Enums.ParameterId.PRM_1165_DeviceTag.GetIdentifier())?.ValueAbstract.GetValueAsString();

        /// <summary>
        /// Ident type handed in at connect, else from the device ident code parameter (PRM_3633), as
        /// FileDatasetRenlanix reads it; INVALID when the parameter is missing or holds no integer.
        /// </summary>
        public DeviceIdentType DeviceIdentType
        {
            get
            {
                if (_deviceIdentType.HasValue)
                {
                    return _deviceIdentType.Value;
                }

                var value = DataObjectRepositoryRenlanix?.GetRenlanix(Enums.ParameterId.PRM_3633_DeviceIdentcode.GetIdentifier())?.ValueAbstract.GetValueAsString();
                return int.TryParse(value, out var identCode) ? (DeviceIdentType)identCode : DeviceIdentType.INVALID;
            }
        }

        /// <summary>
        /// The AC2 variant handed in at connect, else the variant number read as an AC2 variant;
        /// Undefined without a variant.
        /// </summary>
        public ProductVariantAC2 ProductVariantAC2 => _productVariantAC2 ?? (ProductVariantAC2)(ProductVariant.Variant ?? 0);

        /// <summary>
        /// Product-specific text set of the loaded product type.
        /// </summary>
        public AlternativeTextType AlternativeTextType => ProductType.GetAlternativeTextType();

        public RuleRepository RuleRepository { get; private set; }

        public MenuRepositoryRenlanix MenuRepositoryRenlanix { get; private set; }

        public NamurRepository NamurRepository { get; private set; }

        /// <summary>
        /// CRC of the data definition file (PRZ) the definition was loaded from; null when the
        /// definition did not come from a file of known CRC.
        /// </summary>
        public uint? DataDefCrc { get; private set; }

        /// <summary>
        /// The process data objects the menu shows, each once. Reading only these instead of all
        /// process data keeps a full read short.
        /// </summary>
        public List<Base.DataObjects.DataObject> GetRelevantProcDataObjects()
        {
            return MenuRepositoryRenlanix?.RootFolder?.AllChildrenDataObject
                       .Select(x => x.DataObject)
                       .Where(x => x.DataObjectType == Base.DataObjectType.ProcessData)
                       .Distinct()
                       .ToList()
                   ?? new List<Base.DataObjects.DataObject>();
        }

        /// <summary>
        /// Loads the definition the provider delivers for the version ("default" for null or empty).
        /// </summary>
        /// <remarks>
        /// With skipExceptions a definition whose rules, menu or NAMUR signals cannot be built is
        /// still used: the data objects stay available and the failing repositories stay empty.
        /// </remarks>
        public async Task<bool> LoadFromStreamProviderAsync(IDataDefinitionStreamProvider provider, string version = null, bool skipExceptions = false)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider));
            }

            var dataset = await DataDefinitionHelper.LoadAsync(provider, version);
            Load(dataset, string.IsNullOrWhiteSpace(version) ? dataset?.Version : version.Trim(), skipExceptions);
            return IsLoaded;
        }

        /// <summary>
        /// Creates a service for the product variant and loads its definition: a local definition
        /// file matching variant and CRC (see DataDefinitionHelper.TryGetFileFromLocalFolder) wins,
        /// else the provider delivers the given version. Without throwParameterMissMatchAndXmlConverterException
        /// a definition whose rules, menu or NAMUR signals cannot be built is still used (as with
        /// skipExceptions).
        /// </summary>
        public static async Task<DataDefinitionServiceRenlanix> CreateAndLoad(ProductType productType, int? variant, string dataDefVersion, uint? dataDefCrc,
            IUserInfoManager userInfoManager, IDataDefinitionStreamProvider resourceStreamProvider, bool throwParameterMissMatchAndXmlConverterException = true)
        {
            var service = new DataDefinitionServiceRenlanix(productType, variant, userInfoManager);
            var localFile = DataDefinitionHelper.TryGetFileFromLocalFolder(productType, variant, dataDefCrc);
            if (localFile != null)
            {
                var dataset = DataDefinitionHelper.LoadProtobufFile(localFile);
                service.Load(dataset, dataset?.Version, !throwParameterMissMatchAndXmlConverterException);
                service.DataOrigin = localFile;
                service.DataDefCrc = dataDefCrc;
            }
            else
            {
                await service.LoadFromStreamProviderAsync(resourceStreamProvider, dataDefVersion, !throwParameterMissMatchAndXmlConverterException);
            }

            return service;
        }

        /// <summary>
        /// Creates a service for the product type and loads the definition of the embedded version:
        /// its variant and data definition version pick the definition the provider delivers ("default"
        /// without a data definition version). No CRC is known, so no local definition file is taken.
        /// </summary>
        public static Task<DataDefinitionServiceRenlanix> CreateAndLoad(ProductType productType, EmbeddedVersion embeddedVersion,
            IUserInfoManager userInfoManager, IDataDefinitionStreamProvider resourceStreamProvider)
        {
            var dataDefVersion = embeddedVersion != null && embeddedVersion.HasDataDefinitionVersion ? embeddedVersion.DataDefinitionVersionString : null;
            return CreateAndLoad(productType, embeddedVersion?.VariantNumber, dataDefVersion, null, userInfoManager, resourceStreamProvider);
        }

        /// <summary>
        /// Creates a service for the device of a configuration file (its ident, when the file names
        /// one), loads the definition of the file's version that the provider delivers and writes
        /// the file's values into it, as loaded from a file and without validation.
        /// </summary>
        public static async Task<DataDefinitionServiceRenlanix> CreateLoadAndSetValues(FileDatasetRenlanix dataset,
            IDataDefinitionStreamProvider resourceStreamProvider, IUserInfoManager userInfoManager)
        {
            if (dataset == null)
            {
                throw new ArgumentNullException(nameof(dataset));
            }

            // DeviceType holds the product type; the ident (PRM_3633) names the variant as well.
            var productVariant = new ProductVariant(dataset.GetProductType(), dataset.GetVariant());
            var deviceIdentType = dataset.GetDeviceIdentType();
            if (deviceIdentType != DeviceIdentType.INVALID)
            {
                try
                {
                    productVariant = deviceIdentType.MapToProductVariant();
                }
                catch (ArgumentOutOfRangeException)
                {
                    // An ident without a product keeps the product type and variant the file names.
                }
            }

            var service = new DataDefinitionServiceRenlanix(productVariant.ProductType, productVariant.Variant, userInfoManager);
            await service.LoadFromStreamProviderAsync(resourceStreamProvider, dataset.Version);
            service.SetValuesFromDataset(dataset, validate: false, isFileLoading: true);
            return service;
        }

        /// <summary>
        /// Writes the values of a configuration file (parameters, process data and channels) into
        /// the data objects; ids the definition does not know are skipped. isFileLoading marks the
        /// values as loaded from a file, else as exchanged with a device; ignoreMwgParameter leaves
        /// the objects of the Mwg assembly groups untouched. Returns false when an id was unknown
        /// or, with validate, when a value failed the data object's validation.
        /// </summary>
        public bool SetValuesFromDataset(FileDatasetRenlanix dataset, bool validate = true, bool isFileLoading = false, bool setBaseValues = true, bool ignoreMwgParameter = false)
        {
            if (dataset == null)
            {
                throw new ArgumentNullException(nameof(dataset));
            }

            var origin = isFileLoading ? OriginOfValue.File : OriginOfValue.CommunicationOrExchange;
            var allSet = true;
            foreach (var value in dataset.DataObjects)
            {
                var state = DataObjectRepositoryRenlanix.SetDataObjectValue(value.Id, value.Value, value.Status, origin, ignoreMwgParameter, setBaseValues);
                if (state == ValueSetState.NotSet || (validate && state == ValueSetState.Error))
                {
                    allSet = false;
                }
            }

            return allSet;
        }

        /// <summary>
        /// Takes over the values of data objects of another data definition (for example an opened
        /// configuration) into the data objects of the same id; ids this definition does not know
        /// are skipped. The values count as exchanged, not read from a file.
        /// </summary>
        public void SetValuesFromDataObjects(IEnumerable<DataObjectRenlanix> dataObjects)
        {
            if (dataObjects == null)
            {
                throw new ArgumentNullException(nameof(dataObjects));
            }

            foreach (var dataObject in dataObjects)
            {
                DataObjectRepositoryRenlanix.SetDataObjectValue(dataObject.ID, dataObject.ValueAbstract.GetValueAsString(), null);
            }
        }

        /// <summary>
        /// Links (true) or unlinks (false) the rules of the value list items. Unlinked, every item
        /// of a value list can be chosen whatever the values its rule depends on, as an editor of
        /// rules over all values needs.
        /// </summary>
        public void ActivateDeactivateValueListItemsRules(bool activate)
        {
            if (DataObjectRepositoryRenlanix == null)
            {
                return;
            }

            if (activate)
            {
                if (RuleRepository != null)
                {
                    DataObjectRepositoryRenlanix.SetRulesToValueListItems(RuleRepository);
                }
            }
            else
            {
                DataObjectRepositoryRenlanix.RemoveRulesFromValueListItems();
            }
        }

        /// <summary>
        /// Loads an XML data definition file.
        /// </summary>
        public Task LoadFromXmlFileAsync(string fileName)
        {
            return Task.Run(() =>
            {
                var dataset = DataDefinitionHelper.LoadXmlFile(fileName);
                Load(dataset, dataset?.Version);
            });
        }

        /// <summary>
        /// Loads a zipped protobuf data definition file.
        /// </summary>
        public async Task LoadFromProtobufZipFile(string fileName)
        {
            var dataset = await DataDefinitionHelper.LoadZippedProtobufFile(fileName);
            Load(dataset, dataset?.Version);
        }

        /// <summary>
        /// Loads an XML data definition file; true when it is loaded, false when it could not be
        /// loaded (the error is logged), so the caller can take the definition from another source.
        /// In commissioning mode a definition whose rules, menu or NAMUR signals cannot be built is
        /// still used (as with skipExceptions).
        /// </summary>
        public async Task<bool> LoadFromXmlFileAsync(string fileName, bool commissioningMode)
        {
            try
            {
                var dataset = await Task.Run(() => DataDefinitionHelper.LoadXmlFile(fileName));
                Load(dataset, dataset?.Version, commissioningMode);
                return IsLoaded;
            }
            catch (Exception ex)
            {
                Alrinia.Client.Modules.Logger.Common.Logic.Log.Error($"Data definition file {fileName} could not be loaded", ex);
                return false;
            }
        }

        /// <summary>
        /// Loads a zipped protobuf data definition file and keeps its CRC (DataDefCrc); true when it
        /// is loaded, false when it could not be loaded (the error is logged). commissioningMode as
        /// for LoadFromXmlFileAsync.
        /// </summary>
        public async Task<bool> LoadFromProtobufZipFile(string fileName, uint? crc = null, bool commissioningMode = false)
        {
            try
            {
                var dataset = await DataDefinitionHelper.LoadZippedProtobufFile(fileName);
                Load(dataset, dataset?.Version, commissioningMode);
                DataDefCrc = crc;
                return IsLoaded;
            }
            catch (Exception ex)
            {
                Alrinia.Client.Modules.Logger.Common.Logic.Log.Error($"Data definition file {fileName} could not be loaded", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the repositories from the dataset. Any repositories of an earlier load are
        /// disposed first. Rules are linked to the value list items and activated once the menu
        /// exists.
        /// </summary>
        public void Load(Dataset dataset, string version)
        {
            Load(dataset, version, false);
        }

        private void Load(Dataset dataset, string version, bool skipExceptions)
        {
            if (dataset == null)
            {
                throw new InvalidDataException("data definition could not be read");
            }

            if (IsDisposed)
            {
                throw new ObjectDisposedException(nameof(DataDefinitionServiceRenlanix));
            }

            DisposeRepositories();

            Dataset = dataset;
            DataObjectRepositoryRenlanix = DataObjectRepositoryRenlanix.Create(dataset, ProductVariant, UserInfoManager);
            try
            {
                RuleRepository = RuleRepository.Create(dataset, DataObjectRepositoryRenlanix, UserInfoManager);
                if (RuleRepository != null)
                {
                    DataObjectRepositoryRenlanix.SetRulesToValueListItems(RuleRepository);
                }

                MenuRepositoryRenlanix = MenuRepositoryRenlanix.Create(dataset, ProductVariant, DataObjectRepositoryRenlanix, RuleRepository);
                NamurRepository = NamurRepository.Create(dataset);
                RuleRepository?.ActivateAllRules();
            }
            catch (Exception) when (skipExceptions)
            {
                // The data objects stay usable; the repositories that failed stay as far as built.
            }

            LoadedVersion = version;
        }

        /// <summary>
        /// Copies the default value into the value of every write-only parameter.
        /// </summary>
        public void SetDefaultValues()
        {
            DataObjectRepositoryRenlanix?.SetDefaultValues();
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            DisposeRepositories();
            IsDisposed = true;
        }

        private void DisposeRepositories()
        {
            MenuRepositoryRenlanix?.Dispose();
            NamurRepository?.Dispose();
            RuleRepository?.Dispose();
            DataObjectRepositoryRenlanix?.Dispose();

            MenuRepositoryRenlanix = null;
            NamurRepository = null;
            RuleRepository = null;
            DataObjectRepositoryRenlanix = null;
            Dataset = null;
            LoadedVersion = null;
        }
    }
}
