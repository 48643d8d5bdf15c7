/*
 * Loads an iMatic data definition for a requested version and builds three things from it: a
 * parameter repository of data objects, a rule processor and a menu tree. It then answers lookups
 * by id or by slot, index and struct index. LoadAsync has to run before most lookups. It first
 * tears down the previous repository and rule handler, so IsLoaded stays false until the new
 * definition, menu and menu repository are all in place and DataDefinitionChanged fires. Parameter
 * files are read and written through PridatraPersistenceService, which is handed this service
 * itself. Saving writes only initialized data objects reachable as visible items under the root
 * folder's active children. The static Create builds a standalone instance and can take the
 * definition version from a parameter file's GUID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;
using Folder = Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Folder;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    /// <summary>
    /// After Dispose the repositories are null, so every lookup that checks ParameterRepository
    /// throws InvalidOperationException until LoadAsync runs again.
    /// </summary>
    public class ImaticDataDefinitionService : IDataDefinitionService, IDisposable
    {
        private readonly IUserInfoManager _userInfoManager;

        /// <summary>
        /// Passed unchanged to each new ParameterRepository that LoadAsync creates.
        /// </summary>
        private readonly bool _legacy;

        /// <summary>
        /// Version that LoadAsync uses when the caller passes null.
        /// </summary>
        private const string DEFAULT_DATA_DEFINITION = "V2.02.0020";

        /// <summary>
        /// LoadAsync sets IsImatic only when the version starts with this prefix; otherwise IsImc
        /// is true. For example "V1.0.3" gives IsImatic true, while the default "V2.02.0020" gives
        /// IsImatic false.
        /// </summary>
        private const string IMATIC_DATA_DEFINITION_VERSION_MAJOR_MINOR = "V1.0";

        // Properties

        public ParameterRepository ParameterRepository { get; private set; }
        /// <summary>
        /// Returns the same instance as ParameterRepository, so it is null whenever that property
        /// is.
        /// </summary>
        public DataObjectRepository DataObjectRepository => ParameterRepository;
        public MenuRepository MenuRepository { get; private set; }
        public ProductType ProductType { get; } = ProductType.iMatic;
        /// <summary>
        /// The list instance never changes; each load only clears and refills it, and RootFolder
        /// wraps this same list.
        /// </summary>
        public IList<MenuItem> Menu { get; } = new List<MenuItem>();

        private DataDefinitionFacade _dataDefinitionFacade = null;
        /// <summary>
        /// Created on first access and cached; Dispose drops the cache, so the next access builds a
        /// fresh facade over this service.
        /// </summary>
        public DataDefinitionFacade DataDefinitionFacade => _dataDefinitionFacade ??= new ImaticDataDefinitionFacade(this);

        public const string TRAVEL_COMM = "TravelComm";

        // Constructors

        public ImaticDataDefinitionService(IUserInfoManager userInfoManager, bool legacy)
        {
            _userInfoManager = userInfoManager ?? throw new ArgumentNullException(nameof(userInfoManager));
            _legacy = legacy;
        }

        /// <summary>
        /// Set to false at the start of LoadAsync and to true only near its end, so a failed load
        /// leaves it false.
        /// </summary>
        public bool IsLoaded { get; private set; }

        public MenuItemFolder RootFolder { get; private set; }

        public RuleProcessor RuleProcessor { get; private set; }
        public string LoadedVersion { get; private set; }

        public XmlRoot DataDefinition { get; private set; }

        public bool IsImc
        {
            get { return !IsImatic; }
        }

        public bool IsImatic { get; private set; }

        public event EventHandler DataDefinitionChanged;

        protected virtual void InvokeDataDefinitionChanged()
        {
            DataDefinitionChanged?.Invoke(this, EventArgs.Empty);
        }

        public string SupportedExtension
        {
            get { return ".im2"; }
        }

        // Implements IDataDefinitionService

        public string DataOrigin { get; set; }

        /// <summary>
        /// Teardown, load, repository fill, rules, menu, then menu repository, in that order. Each
        /// step depends on state set by the one before it, and the change event is raised last,
        /// once every property holds the new definition.
        /// </summary>
        public async Task LoadAsync(IDataDefinitionStreamProvider provider, string version = null, string cachePath = null)
        {
            IsLoaded = false;

            // Detaches the old rules before their data objects are disposed below.
            RuleProcessor?.DeregisterHandler();

            Menu.Clear();
            ParameterRepository?.Dispose();
            ParameterRepository = null; // Release references to old data definition

            version ??= DEFAULT_DATA_DEFINITION;

            IsImatic = version.StartsWith(IMATIC_DATA_DEFINITION_VERSION_MAJOR_MINOR);

            var xmlRoot = await DataDefinitionFileLoader.LoadFileAsync(provider, version, cachePath);

            Log.Debug("ImaticDataDefinitionService Loaded Imatic DataDefinition version: " + version);

            // Fill must complete before CreateRules and CreateMenu, because both read data objects
            // through this repository.
            ParameterRepository = new ParameterRepository(xmlRoot, _legacy, ProductType, _userInfoManager);
            ParameterRepository.Fill();

            Log.Debug("ImaticDataDefinitionService Created parameter repository.");

            CreateRules(xmlRoot);
            CreateMenu(xmlRoot);

            LoadedVersion = version;
            IsLoaded = true;

            DataDefinition = xmlRoot;

            // A new root folder over the freshly filled Menu list; the menu repository below is
            // built on top of it.
            RootFolder = new MenuItemFolder(Menu, "T_MenuItem_MainMenu", "T_MenuItem_MainMenu", null, ProductType.Undefined, true);

            MenuRepository = new MenuRepositoryImatic(RootFolder);
            // Init runs before UpdateVisibility, so visibility is computed on an initialized
            // repository.
            MenuRepository.Init();
            MenuRepository.UpdateVisibility();

            InvokeDataDefinitionChanged();
        }

        /// <summary>
        /// Looks up data object slot 0x01, index 0x94, struct 0x00 through Get, which throws while
        /// ParameterRepository is null; this is why it runs after the repository is filled.
        /// </summary>
        private void CreateRules(XmlRoot xmlRoot) => RuleProcessor = RuleProcessorFactory.Create(xmlRoot, _userInfoManager, Get(0x01, 0x94, 0x00));

        /// <summary>
        /// Adds one top-level menu item per folder of the definition's menu tree; the factory
        /// receives the repository and rule processor so items can bind to data objects and rules.
        /// </summary>
        private void CreateMenu(XmlRoot definition)
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException("ParameterRepository is empty!");
            }

            Menu.Clear();

            foreach (var folder in definition.MenuTree.Folders)
            {
                Menu.Add(MenuItemFactory.Create(folder, ParameterRepository, RuleProcessor, ProductType));
            }
        }

        public bool IsLoadedVersion(string version)
        {
            // Ordinal comparison. Returns false before any load because LoadedVersion is then
            // null, and throws if the argument itself is null.
            return version.Equals(LoadedVersion);
        }

        public DataObject Get(string id)
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException("No DataDefinition loaded! LoadAsync() must be called!");
            }

            return ParameterRepository.Get(id);
        }

        public IList<DataObject> GetAll()
        {
            return ParameterRepository.GetAll();
        }

        public IList<DataObjectImatic> GetAllImatic()
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException("No DataDefinition loaded! LoadAsync() must be called!");
            }

            // Copies the objects into a new list; the cast throws InvalidCastException if any
            // object is not a DataObjectImatic.
            return ParameterRepository.GetAll().Cast<DataObjectImatic>().ToList();
        }

        // Returns false if loading has failed.
        public bool LoadParameterFile(string path, bool isInitialFile, Action<ProgressState> status = default, CancellationToken ct = default)
        {
            // DataOrigin keeps its previous value when loading fails or is cancelled; on success
            // it becomes the bare file name, without directory.
            if (!PridatraPersistenceService.Load(path, this, isInitialFile, status, ct))
            {
                return false;
            }

            DataOrigin = Path.GetFileName(path);
            return true;
        }

        /// <summary>
        /// Used by Create with a file that has already been parsed. DataOrigin is set after the
        /// load call returns.
        /// </summary>
        private void LoadParameterPersistenceFile(PersistenceFile file, string filePath, bool isInitialFile)
        {
            PridatraPersistenceService.Load(file, this, isInitialFile);

            DataOrigin = Path.GetFileName(filePath);
        }

        /// <summary>
        /// Copies each object's default into its base value, then marks the origin with the
        /// localized default-values text instead of a file name.
        /// </summary>
        public void LoadDefaultValues()
        {
            foreach (var dataObject in GetAllImatic())
            {
                dataObject.ValueAbstract.SetValueDefaultToValueBase();
            }

            DataOrigin = Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_FirmwareSaveWindow_DefaultValues;
        }

        public bool SaveParameterFile(string fileName, bool includeDefaultValues = true)
        {
            var directory = Path.GetDirectoryName(fileName);
            // A bare file name has an empty directory part and is written relative to the current
            // directory without creating anything.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Deferred query: it is evaluated once while saving and again after a successful save.
            // Only visible active items whose values are initialized are included.
            var initializedItems = MenuRepository.RootFolder.AllActiveChildrenDataObjectVisible
                .Where(x => x.DataObject.ValueAbstract.Initialized);

            var allDataObjects = initializedItems
                .Select(x => x.DataObject)
                .Where(x => includeDefaultValues
                            || x.ValueAbstract.OriginOfValue != OriginOfValue.Default);

            // Blocks the caller until the async save finishes; a thrown exception surfaces wrapped
            // in an AggregateException.
            bool success = Task.Run(async () => await PridatraPersistenceService.SaveAsync(fileName, allDataObjects, this)).Result;

            if (success)
            {
                // Only after a successful save, each changed value calls SetValueToValueBase, so
                // the saved state becomes the new reference for change tracking.
                initializedItems
                    .Select(x => x.DataObject.ValueAbstract)
                    .Where(x => x.IsChanged)
                    .ForEach(x => x.SetValueToValueBase());
            }

            return success;
        }

        /// <summary>
        /// Builds a file name from a template by replacing bracketed tokens with tag, serial,
        /// commission, travel text and current local time parts. The result is "default" if
        /// anything throws before the template is filled.
        /// </summary>
        public string GetParameterFileName(ParameterFilenameScheme parameterFilenameScheme, string ownParameterFileNameTemplate = "", string travelComm = TRAVEL_COMM, string extraText = "")
        {
            string defaultName = "default";
            string result = defaultName;
            try
            {
                // The full stack trace is captured only so the debug log shows which caller
                // requested the name.
                var stackTrace = new StackTrace(true);

                Log.Debug($"GetParameterFileName Generating parameter file name. Caller: {stackTrace}");
                
                // All three identification values are read before the scheme is examined. A
                // missing repository or a non-string value throws here and is answered by the
                // catch with "default".
                var tagNumber = (DataObjectValueString)Get(0x01, 0x10, 0x00).ValueAbstract;
                var commissionNumber = (DataObjectValueString)Get(0x01, 0x41, 0x00).ValueAbstract;
                var serialNumber = (DataObjectValueString)Get(0x03, 0x41, 0x00).ValueAbstract;
                // An empty current value falls back to the object's default value, and the same
                // rule holds for commission and serial.
                string tag = string.IsNullOrEmpty(tagNumber.Value) ? tagNumber.ValueDefault : tagNumber.Value;
                string commission = string.IsNullOrEmpty(commissionNumber.Value) ? commissionNumber.ValueDefault : commissionNumber.Value;
                string serial = string.IsNullOrEmpty(serialNumber.Value) ? serialNumber.ValueDefault : serialNumber.Value;
                var now = DateTime.Now;

                // Standard, Service and Own only choose a template and then jump into Disabled,
                // which does the shared suffixing and substitution. Disabled itself starts from
                // "default".
                switch (parameterFilenameScheme)
                {
                    case ParameterFilenameScheme.Standard:
                        result = "[TAGKKS]_[SERIAL]_[COMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]";
                        goto case ParameterFilenameScheme.Disabled; // not beautiful but works
                    case ParameterFilenameScheme.Service:
                        result = "[SERIAL]_[TRAVELCOMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]";
                        goto case ParameterFilenameScheme.Disabled; // not beautiful but works
                    case ParameterFilenameScheme.Own:
                        result = ownParameterFileNameTemplate;
                        goto case ParameterFilenameScheme.Disabled; // not beautiful but works
                    case ParameterFilenameScheme.Disabled:
                        // Example: Service scheme, serial "S9", travelComm "TravelComm", extraText
                        // "A" gives "S9_TravelComm_<year>-<month>-<day>_<hour>-<minute>_A".
                        result = string.IsNullOrEmpty(extraText) ? result.Trim() : $"{result.Trim()}_{extraText}";
                        // An Own scheme with an empty template and no extraText skips substitution
                        // and returns an empty string.
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = result.Replace("[TAGKKS]", tag);
                            result = result.Replace("[SERIAL]", serial);
                            result = result.Replace("[COMM]", commission);
                            result = result.Replace("[TRAVELCOMM]", travelComm);
                            result = result.Replace("[yyyy]", now.ToString("yyyy"));
                            result = result.Replace("[MM]", now.ToString("MM"));
                            result = result.Replace("[dd]", now.ToString("dd"));
                            // [hh] is the 12-hour clock and [HH] the 24-hour clock; both can
                            // appear in an Own template.
                            result = result.Replace("[hh]", now.ToString("hh"));
                            result = result.Replace("[HH]", now.ToString("HH"));
                            result = result.Replace("[mm]", now.ToString("mm"));
                            result = result.Replace("[ss]", now.ToString("ss"));
                            result = result.Replace("/", "_"); // Remove slashes, ':' is removed softly as dates would be invalid in filename after replacing ':' with '_'.
                            result = result.Replace(@"\", "_");
                            result = result.Replace(@"*", "_");
                            result = result.Replace(@":", "");
                        }

                        return result;
                    default:
                        // The catch below turns this into a return of "default", so callers never
                        // see this exception.
                        throw new ArgumentOutOfRangeException(nameof(parameterFilenameScheme), parameterFilenameScheme, null);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error generating parameter file name.", ex);
                // Returns whatever result held when the failure happened, for example an unfilled
                // template, or "default" if it is blank.
                return string.IsNullOrWhiteSpace(result) ? defaultName : result;
            }
        }

        /// <summary>
        /// Depth-first search in pre-order over the top-level items and their descendants. It
        /// returns the first item whose Id matches, or null when none does.
        /// </summary>
        public MenuItem GetMenuItem(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            foreach (var menuItem in Menu)
            {
                if (menuItem.Id.Equals(id))
                {
                    return menuItem;
                }

                if (menuItem is MenuItemFolder menuItemFolder)
                {
                    var res = TraverseChildren(menuItemFolder, id);
                    if (res != null)
                    {
                        return res;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Recurses into nested folders; a match found deeper in an earlier child wins over a later
        /// sibling.
        /// </summary>
        private static MenuItem TraverseChildren(MenuItemFolder menuItemFolder, string id)
        {
            foreach (MenuItem child in menuItemFolder.Children)
            {
                if (child.Id.Equals(id))
                {
                    return child;
                }

                MenuItem res = null;

                if (child is MenuItemFolder folder)
                {
                    res = TraverseChildren(folder, id);
                }

                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        public IEnumerable<Folder> GetAllFolders()
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException("No DataDefinition loaded! LoadAsync() must be called!");
            }

            return ParameterRepository.GetAllFolders();
        }

        /// <summary>
        /// Flattens the whole tree in pre-order, each folder before its children. For example,
        /// folder A with children B and C yields A, B, C.
        /// </summary>
        public List<MenuItem> GetAllMenuItems()
        {
            var result = new List<MenuItem>();

            foreach (var menuItem in Menu)
            {
                result.AddRange(GetMenuItemItems(menuItem));
            }

            return result;
        }

        /// <summary>
        /// Builds a new list at every level and returns the item followed by all of its
        /// descendants.
        /// </summary>
        private static IEnumerable<MenuItem> GetMenuItemItems(MenuItem menuItem)
        {
            var result = new List<MenuItem> { menuItem };

            if (menuItem is MenuItemFolder menuItemFolder)
            {
                foreach (var menuItemItem in menuItemFolder.Children)
                {
                    result.AddRange(GetMenuItemItems(menuItemItem));
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a standalone service at the highest user level. It loads the definition and sets
        /// default values, then overlays values from fileName when that file exists.
        /// </summary>
        public static async Task<ImaticDataDefinitionService> Create(string fileName = null, string version = null, string cachePath = null)
        {
            var userInfoManager = new UserInfoManager();
            userInfoManager.UserLevel = userInfoManager.HighestUserLevel;

            var dataDefinitionService = new ImaticDataDefinitionService(userInfoManager, legacy: false);
            try
            {
                PersistenceFile peristenceFile = null;
                // File.Exists returns false for a null name, so a null fileName simply skips
                // parsing.
                if (File.Exists(fileName))
                {
                    peristenceFile = PridatraPersistenceService.Load(fileName);
                }

                // The file's GUID decides the version only when the caller gave none; otherwise
                // the given version is used even if a file exists.
                if (string.IsNullOrWhiteSpace(version) && peristenceFile != null)
                {
                     var guidManager = new GuidManager();
                     version = await guidManager.GetVersionAsync(peristenceFile.Guid);
                }

                await dataDefinitionService.LoadAsync(new DataDefinitionStreamProviderImatic(), version, cachePath);

                // Fill all data objects with default values before overwriting them with values from file
                dataDefinitionService.LoadDefaultValues();

                if (fileName is null || !File.Exists(fileName))
                {
                    return dataDefinitionService;
                }

                // Reuses the already parsed file rather than reading it again, and marks it as the
                // initial file.
                dataDefinitionService.LoadParameterPersistenceFile(peristenceFile, fileName, true);
                return dataDefinitionService;
            }
            catch
            {
                // On any failure both objects are disposed before rethrowing, so a partly loaded
                // service is never returned.
                userInfoManager?.Dispose();
                dataDefinitionService?.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Pulls the three numbers out of text like "S1I148SI0", giving slot "1", index "148" and
        /// structIndex "0". The match is not anchored at the start, and without a match all three
        /// outputs are empty strings.
        /// </summary>
        public static void ParseFromString(string input, out string slot, out string index, out string structIndex)
        {
            // Each number group accepts byte values up to 255; the slot starts at 1.
            var match = Regex.Match(input, @"S([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])I([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])SI([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])\b");
            slot = match.Groups[1].Value;
            index = match.Groups[2].Value;
            structIndex = match.Groups[3].Value;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the repository returns a non-iMatic object.
        /// </summary>
        public DataObjectImatic Get(byte slot, byte index, byte structIndex)
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException($"No DataDefinition loaded in Get for {slot}/{index}/{structIndex}! LoadAsync() must be called!");
            }

            return (DataObjectImatic)ParameterRepository.Get(slot, index, structIndex);
        }

        /// <summary>
        /// The cast is applied lazily, so a wrong type only throws while the caller enumerates.
        /// </summary>
        public IEnumerable<DataObjectImatic> GetAll(byte slot, byte index, byte structIndex)
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException("No DataDefinition loaded! LoadAsync() must be called!");
            }

            return ParameterRepository.GetAll(slot, index, structIndex).Cast<DataObjectImatic>();
        }

        public DataObjectImatic GetLast(byte slot, byte index, byte structIndex)
        {
            if (ParameterRepository is null)
            {
                throw new InvalidOperationException("No DataDefinition loaded! LoadAsync() must be called!");
            }

            // Uses as, so a missing or non-iMatic object comes back as null instead of throwing.
            return ParameterRepository.GetLast(slot, index, structIndex) as DataObjectImatic;
        }


        /// <summary>
        /// Releases repositories, rule handler, root folder and facade cache and clears the menu
        /// list. After this, lookups throw until LoadAsync runs again.
        /// </summary>
        public void Dispose()
        {
            ParameterRepository?.Dispose();
            ParameterRepository = null;

            MenuRepository?.Dispose();
            MenuRepository = null;

            RuleProcessor?.DeregisterHandler();
            RuleProcessor = null;

            DataDefinition = null;
            RootFolder?.Dispose();
            RootFolder = null;
            Menu?.Clear();
            _dataDefinitionFacade = null;
        }
    }
}
