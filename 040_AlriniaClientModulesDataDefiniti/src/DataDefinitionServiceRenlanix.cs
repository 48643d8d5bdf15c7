using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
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
        public async Task LoadFromStreamProviderAsync(IDataDefinitionStreamProvider provider, string version = null)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider));
            }

            var dataset = await DataDefinitionHelper.LoadAsync(provider, version);
            Load(dataset, string.IsNullOrWhiteSpace(version) ? dataset?.Version : version.Trim());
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
            RuleRepository = RuleRepository.Create(dataset, DataObjectRepositoryRenlanix, UserInfoManager);
            if (RuleRepository != null)
            {
                DataObjectRepositoryRenlanix.SetRulesToValueListItems(RuleRepository);
            }

            MenuRepositoryRenlanix = MenuRepositoryRenlanix.Create(dataset, ProductVariant, DataObjectRepositoryRenlanix, RuleRepository);
            NamurRepository = NamurRepository.Create(dataset);
            RuleRepository?.ActivateAllRules();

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
