/*
 * FieldbusBase is the common part of a fieldbus implementation: most of its state (library flag,
 * adapter list, type, settings, driver info) lives in a FieldbusTypeInstance, and a derived class
 * supplies only the adapter scan through UpdateAdaptersDerived. InitFirst must run before anything
 * else, because it creates the Logger that adapter updates, disposal and both event relays write
 * to. SettingsBase is a store of typed Setting entries keyed by id, with groups and with prefixes
 * that build those ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base
{
    public abstract class FieldbusBase : IFieldbus
    {
        #region Variables

        /// <summary>
        /// Every forwarding property below reads through this object, so it must be assigned before
        /// any of them is used or they throw NullReferenceException. Adapters is the instance's own
        /// list, so UpdateAdapters edits it in place.
        /// </summary>
        internal FieldbusTypeInstance FieldbusTypeInstance;
        #endregion
        #region Properties

        public int Id { get; internal set;}

        public bool IsLibraryLoaded
        {
            get
            {
                return FieldbusTypeInstance.IsLibraryLoaded;
            }
        }

        public List<IAdapter> Adapters
        {
            get
            {
                return FieldbusTypeInstance.Adapters;
            }
        }

        public FieldbusType FieldbusType
        {
            get
            {
                return FieldbusTypeInstance.FieldbusType;
            }
        }

        public FieldbusSettings Settings
        {
            get
            {
                return FieldbusTypeInstance.Settings;
            }

            protected set
            {
                FieldbusTypeInstance.Settings = value;
            }
        }

        public string DriverInfo
        {
            get
            {
                return FieldbusTypeInstance.DriverInfo;
            }

            protected set
            {
                FieldbusTypeInstance.DriverInfo = value;
            }
        }

        public bool IsDriverValid
        {
            get
            {
                return FieldbusTypeInstance.IsDriverValid;
            }

            protected set
            {
                FieldbusTypeInstance.IsDriverValid = value;
            }
        }

        public FieldbusType DemoFieldbusType { get; set; } = FieldbusType.Undefined;
        public int TelegrammLengthForTunnelingMax { get;  protected set; }
        public bool EnableAutoReadDeviceValues { get; set; } = true;
        public bool EnableAutoGetDeviceDescription { get; set; } = true;

        // if true the exceptions will be enabled
        public bool EnableExceptions { get; set; } = false;

        #endregion
        #region Objects

        public Logger Logger { get; private set; } = null;
        #endregion
        #region Delegates // none
        #endregion
        #region Events

        public event EventHandler ErrorEvent;
        public event EventHandler DeviceStateChangedEvent;
        #endregion
        #region Constructors

        public FieldbusBase()
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Matches with string.Equals, so the match is exact and case-sensitive; returns null when
        /// no adapter has that name, and needs a non-null Name on each adapter it checks.
        /// </summary>
        public virtual  IAdapter GetAdapter(string name)
        {
            return Adapters.FirstOrDefault(x => x.Name.Equals(name));
        }

        /// <summary>
        /// Adapters are never removed: all are first marked unavailable, then the ones found again
        /// are marked available, and new names are appended. Example: list {A, B}, scan returns {B,
        /// C}; A stays in the list with IsAvailable false, the existing B object is kept rather
        /// than replaced, C is added, and the log reads "Adapters updated: 3". The casts need every
        /// adapter to derive from AdapterBase.
        /// </summary>
        public virtual void UpdateAdapters()
        {
            // first all adapters become invalid
            foreach (var item in Adapters)
            {
                 ((AdapterBase) item).IsAvailable = false;
            }

            foreach (AdapterBase foundAdapter in UpdateAdaptersDerived())
            {
                IAdapter adapter = Adapters.FirstOrDefault(x => x.Name.Equals(foundAdapter.Name));
                if (adapter == null)
                {
                    adapter = foundAdapter;
                    Adapters.Add(adapter);
                }
                ((AdapterBase) adapter).IsAvailable = true;
            }
            Logger.LogInfo.Write($"Adapters updated: {Adapters.Count}");
        }

        /// <summary>
        /// Passes itself to Fieldbus.Dispose, then clears the log; Logger must already exist, so
        /// InitFirst has to have run.
        /// </summary>
        public virtual void Dispose()
        {
            Fieldbus.Dispose(this);
            Logger.Clear();
        }

        /// <summary>
        /// Only a sender that is a (IDevice, DeviceStateChanged) tuple is logged and forwarded; any
        /// other sender is dropped without raising DeviceStateChangedEvent. The original sender and
        /// args are passed on unchanged.
        /// </summary>
        public void OnDeviceStateChanged(object sender, EventArgs e)
        {
            if (!(sender is ValueTuple<IDevice, DeviceStateChanged> dataset))
            {
                return;
            }

            var (device, deviceState) = dataset;

            Logger.LogInfo.Write(this,$"State changed of {device.Address}: {deviceState}");
            DeviceStateChangedEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Senders that are not IError are ignored, so ErrorEvent fires only for real error
        /// objects, with the same sender and args.
        /// </summary>
        public void OnErrorEvent(object sender, EventArgs e)
        {
            if (!(sender is IError error))
            {
                return;
            }
            Logger.LogInfo.Write(this, $"{error}");
            ErrorEvent?.Invoke(sender, e);
        }
        #endregion
        #region internal/private methods

        /// <summary>
        /// The Logger is created before the virtual Init, so an override of Init can already log.
        /// </summary>
        internal void InitFirst()
        {
            Logger = new Logger(this);
            Init();
        }

        protected virtual void Init()
        { }

        /// <summary>
        /// Returns the adapters the derived bus currently detects; each is matched by Name against
        /// the stored list in UpdateAdapters.
        /// </summary>
        protected abstract List<AdapterBase> UpdateAdaptersDerived();

        public virtual void InitApi(Object fieldbusApi)
        { }

        #endregion
    }

    public class SettingsBase
    {
        #region Variables

        public List<SettingGroup> Groups { get; set; } = new List<SettingGroup>();
        public Dictionary<string, Setting> ReservedNames { get; set; } = new Dictionary<string, Setting>();

        /// <summary>
        /// Keyed by each Setting's Id; Items, Count and both indexers read from it.
        /// </summary>
        private Dictionary<string, Setting> ItemsDict { get; set; } = new Dictionary<string, Setting>();

        #endregion
        #region Properties

        public Dictionary<string, Setting>.ValueCollection Items => ItemsDict.Values;
        public int Count => ItemsDict.Count;
        public string GeneralPrefix { get; set; }
        public string NamedPrefix { get; set; }
        public bool UseNamedPrefix { get; set; } = false;
        /// <summary>
        /// Out-of-range positions return null instead of throwing; ElementAt walks the values in
        /// dictionary enumeration order, so each lookup costs time in proportion to the index.
        /// </summary>
        public Setting this[int index]
        {
            get
            {
                if (index < 0 || index >= ItemsDict.Count)
                {
                    return null;
                }
                return ItemsDict.Values.ElementAt(index);
            }
        }
        public Setting this[string textId]
        {
            get
            {
                return Get(textId);
            }
        }

        #endregion
        #region Constructors

        public SettingsBase(string prefix)
        {
            GeneralPrefix = prefix;
        }
        #endregion
        #region Methods

        public List<Setting> GetUserValues() => Items.Where(x => x.IsUserValue).ToList();

        /// <summary>
        /// A null source is ignored. Groups are appended without a duplicate check, while items go
        /// through Dictionary.Add, so an id already present throws ArgumentException after the
        /// earlier items have been added.
        /// </summary>
        public void AddSettings(SettingsBase srcSettings)
        {
            if (srcSettings == null)
                return;

            foreach (var item in srcSettings.Groups)
                Groups.Add(item);
            foreach (var item in srcSettings.Items)
                ItemsDict.Add(item.Id, item);
        }
        /// <summary>
        /// The lookup id is textId when it is non-empty, otherwise prefix + name, e.g. "Bus." +
        /// "Baud" gives "Bus.Baud". An existing setting is returned as is, with the new default,
        /// text and value list ignored. Because Get&lt;T&gt; casts, an existing id stored with
        /// another T throws InvalidCastException.
        /// </summary>
        public Setting<T> Add<T>(SettingGroup group, bool isUser, string prefix, string name, string textId, string text, T defaultValue, string unit = "", Dictionary<string, string> valueList = null)
        {
            string id = string.IsNullOrEmpty(textId) ? prefix + name : textId;
            Setting<T> s = Get<T>(id);
            if (s == null)
            {
                s = new Setting<T>(group, isUser, prefix, name, textId, text, defaultValue, unit);
                s.ValueList = valueList;
                ItemsDict.Add(s.Id, s);
            }
            return s;
        }
        /// <summary>
        /// A setting under its own prefix, without text id and text; assessibility tells whether
        /// the user may see and change it (a user value).
        /// </summary>
        public Setting<T> Add<T>(SettingGroup group, T defaultValue, string prefix, string name, bool assessibility = true)
        {
            return Add<T>(group, assessibility, prefix, name, null, null, defaultValue);
        }
        /// <summary>
        /// Returns null for an unknown id. A null valueList keeps the current list; with UseKeyAsId
        /// each key is replaced by its Localization.GetText text, and two keys with the same text
        /// make Add throw. The value is assigned last in every found case.
        /// </summary>
        public Setting Update(string id, object value, Dictionary<string, string> valueList = null, object min = null, object max = null)
        {
            Setting s = Get(id);
            if (s == null)
                return null;

            if (valueList != null)
            {
                if (s.UseKeyAsId)
                {
                    s.ValueList = new Dictionary<string, string>();
                    foreach (var item in valueList)
                        s.ValueList.Add(Localization.GetText(item.Key), item.Value);
                }
                else
                    s.ValueList = valueList;
            }
            s.Value = value;
            return s;
        }
        /// <summary>
        /// Unknown ids give null; a null textId makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public Setting Get(string textId)
        {
            if (ItemsDict.ContainsKey(textId))
                return ItemsDict[textId];
            return null;
        }
        public Setting<T> Get<T>(string textId)
        {
            if (ItemsDict.ContainsKey(textId))
                return (Setting<T>)ItemsDict[textId];
            return null;
        }
        /// <summary>
        /// An empty or null name yields null and no group. Otherwise the group is looked up by
        /// prefix + name against TextId and created only if missing, so repeated calls return the
        /// same group.
        /// </summary>
        public SettingGroup AddGroup(string prefix, string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            SettingGroup g = GetGroup(prefix + name);
            if (g == null)
            {
                g = new SettingGroup(prefix, name);
                Groups.Add(g);
            }
            return g;
        }
        public SettingGroup GetGroup(string textId)
        {
            return Groups.FirstOrDefault(x => x.TextId == textId);
        }

        #endregion
        #region internal/private methods

        /// <summary>
        /// Adds a non-user setting with no group under GeneralPrefix.
        /// </summary>
        protected Setting<T> AddSetting<T>(string propertyName, T defaultValue, string unit = "")
        {
            return Add<T>(null, false, GeneralPrefix, propertyName, null, null, defaultValue, unit);
        }

        /// <summary>
        /// Adds a user value (isUser true) under GeneralPrefix; the next overload takes an explicit
        /// prefix instead.
        /// </summary>
        protected Setting<T> AddUserValue<T>(string propertyName, SettingGroup group, T defaultValue, string unit = "", Dictionary<string, string> valueList = null)
        {
            return Add<T>(group, true, GeneralPrefix, propertyName, null, null, defaultValue, unit, valueList);
        }

        protected Setting<T> AddUserValue<T>(string prefix, string propertyName, SettingGroup group, T defaultValue, string unit = "", Dictionary<string, string> valueList = null)
        {
            return Add<T>(group, true, prefix, propertyName, null, null, defaultValue, unit, valueList);
        }

        /// <summary>
        /// Creates or returns the group named GeneralPrefix + propertyName.
        /// </summary>
        protected SettingGroup AddSettingGroup(string propertyName)
        {
            return AddGroup(GeneralPrefix, propertyName);
        }

        #endregion
    }
}
