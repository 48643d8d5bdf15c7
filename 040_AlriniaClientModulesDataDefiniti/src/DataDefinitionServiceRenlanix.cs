using System;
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

        public RuleRepository RuleRepository { get; private set; }

        public MenuRepositoryRenlanix MenuRepositoryRenlanix { get; private set; }

        public NamurRepository NamurRepository { get; private set; }

        /// <summary>
        /// Loads the definition the provider delivers for the version ("default" for null or empty).
        /// </summary>
        /// <remarks>
        /// With skipExceptions a definition whose rules, menu or NAMUR signals cannot be built is
        /// still used: the data objects stay available and the failing repositories stay empty.
        /// </remarks>
        public async Task LoadFromStreamProviderAsync(IDataDefinitionStreamProvider provider, string version = null, bool skipExceptions = false)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider));
            }

            var dataset = await DataDefinitionHelper.LoadAsync(provider, version);
            Load(dataset, string.IsNullOrWhiteSpace(version) ? dataset?.Version : version.Trim(), skipExceptions);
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
            }
            else
            {
                await service.LoadFromStreamProviderAsync(resourceStreamProvider, dataDefVersion, !throwParameterMissMatchAndXmlConverterException);
            }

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
