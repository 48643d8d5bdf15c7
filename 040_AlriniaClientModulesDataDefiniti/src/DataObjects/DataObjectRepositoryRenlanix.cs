/*
 * Builds the data objects of one dataset for a product variant, then serves typed lookups and
 * value writes on them. Create runs Load once, and Load builds the value lists and data objects of
 * the parameter, process-data and channel definitions, links the value list items that point to
 * data objects, and hands over the user info. After that it adds the texts, then either the
 * described or the hardcoded dependencies, then a firmware-based correction, and last the unit
 * conversion. Rules can be unlinked from value list items and linked again from a rule repository.
 * Disposal releases the dependency service, the limit updaters and the base in that order.
 */
using System.Reactive.Disposables.Fluent;
using Alrinia.Common.General.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.Hardcoded.DynamicLimits;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.Hardcoded.Units;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using MoreLinq;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects
{
    public class DataObjectRepositoryRenlanix : DataObjectRepository
    {
        /// <summary>
        /// Source definition read by Load, CreateValueList's callers and
        /// InitDependencyDescriptions.
        /// </summary>
        private readonly Dataset            _dataSet;
        /// <summary>
        /// Limit updaters from InitHardCodedDependencies, which may add zero, one or two; each is
        /// disposed in DisposeImpl.
        /// </summary>
        private readonly List<DataObjectLimitsUpdater> _dataObjectsUpdater = new List<DataObjectLimitsUpdater>();
        /// <summary>
        /// Handed to every data object in Load, only after all objects and value list links exist.
        /// </summary>
        private readonly IUserInfoManager _userInfoManager;

        /// <summary>
        /// Parameters with this ParameterType are skipped in Load, so no data object is created for
        /// them.
        /// </summary>
        private const uint   CONTROL_SYSTEM_DATA_TYPE = 0x100;
        private const ushort CONSTANT_0_PZD_NUMBER    = 372;

        internal ProductVariant ProductVariant { get; }
        /// <summary>
        /// Set only when the dataset carries dependency descriptions; it stays null on the
        /// hardcoded path, which is why DisposeImpl uses a null check.
        /// </summary>
        public DependencyDescriptionService DependencyDescriptionService { get; private set; }

        /// <summary>
        /// Does not load anything; Create calls Load right after, so instances made here are empty
        /// until then.
        /// </summary>
        private DataObjectRepositoryRenlanix(Dataset dataSet, ProductVariant productVariant, IUserInfoManager userInfoManager)
            : base(productVariant.ProductType)
        {
            _dataSet    = dataSet;
            ProductVariant = productVariant;
            _userInfoManager = userInfoManager;
        }

        public static DataObjectRepositoryRenlanix Create(Dataset dataSet, ProductVariant productVariant, IUserInfoManager userInfoManager)
        {
            var repository = new DataObjectRepositoryRenlanix(dataSet, productVariant, userInfoManager);
            repository.Load();

            return repository;
        }

        /// <summary>
        /// Scans every object and keeps those whose ID is in the list, in the order GetAll yields
        /// them. IDs with no object are dropped silently, and a repeated ID does not repeat the
        /// result. List Contains is linear, so the cost is objects times IDs.
        /// </summary>
        public IList<DataObject> Get(IList<string> dataObjectIds)
        {
            return GetAll().Where(x => dataObjectIds.Contains(x.ID)).ToList();
        }

        /// <summary>
        /// Hides the base overload and turns kind and number into the string identifier before the
        /// string lookup.
        /// </summary>
        public new DataObject Get(int id, DataObjectType type)
        {
            return Get(DataObjectHelper.GetIdentifier(type, id));
        }

        /// <summary>
        /// The typed data object of the given kind and number; null when it is missing or of
        /// another value type.
        /// </summary>
        public DataObjectRenlanix<T> GetRenlanix<T>(int id, DataObjectType type) where T : DataObjectValue
        {
            return GetRenlanix<T>(DataObjectHelper.GetIdentifier(type, id));
        }

        /// <summary>
        /// Uses the uint overload of GetIdentifier, unlike the generic variant above.
        /// </summary>
        public DataObjectRenlanix GetRenlanix(int id, DataObjectType type)
        {
            return GetRenlanix(DataObjectHelper.GetIdentifier(type, (uint)id));
        }

        /// <summary>
        /// Null or empty IDs give null without a lookup. Objects that are not DataObjectRenlanix
        /// also give null.
        /// </summary>
        public DataObjectRenlanix GetRenlanix(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            TryGet(id, out var dataObject);
            return dataObject as DataObjectRenlanix;
        }

        /// <summary>
        /// Try pattern over GetRenlanix, so null or empty IDs and non-Renlanix objects return
        /// false.
        /// </summary>
        public bool TryGetRenlanix(string id, out DataObjectRenlanix dataObjectRenlanix)
        {
            dataObjectRenlanix = GetRenlanix(id);
            return dataObjectRenlanix != null;
        }

        /// <summary>
        /// Has no empty-ID guard, so the ID goes straight to TryGet. Both the object kind and the
        /// value type are checked before the cast, so asking for an enum value on a string object
        /// gives null, not an exception.
        /// </summary>
        public DataObjectRenlanix<T> GetRenlanix<T>(string id) where T : DataObjectValue
        {
            TryGet(id, out var dataObject);
            if (!(dataObject is DataObjectRenlanix)) { return null; }

            if (!(dataObject.ValueAbstract is T)) { return null; }

            return (DataObjectRenlanix<T>)dataObject;
        }

        public IList<DataObjectRenlanix> GetAllRenlanix()
        {
            // The cast expects every stored object to be a DataObjectRenlanix, which is what Load
            // creates.
            return GetAll().Cast<DataObjectRenlanix>().ToList();
        }

        /// <summary>
        /// Same cast as the overload above, limited to one kind of data object.
        /// </summary>
        public IList<DataObjectRenlanix> GetAllRenlanix(DataObjectType dataObjectType)
        {
            return GetAll(dataObjectType).Cast<DataObjectRenlanix>().ToList();
        }

        /// <summary>
        /// Only the PlusMatic variant 1 gets a subscription; other variants return at once. Load
        /// calls it, and because it is public another call would add a second subscription.
        /// </summary>
        public void CorrectionOfIncorrectDataDefinitions()
        {
            if (ProductVariant == new ProductVariant(ProductType.PlusMatic, 1))
            {
                var dataObject = GetRenlanix<DataObjectValueString>(DataObjectHelper.GetIdentifier(ParameterId.PRM_1759_FirmwareVersion));
                if (dataObject == null) { return; }

                // Skip(1) drops the first emission of the firmware value, so only later firmware
                // strings reach the check.
                dataObject.Value.ValueObs.GetSubject(nameof(CorrectionOfIncorrectDataDefinitions))
                          .Skip(1)
                          .Subscribe(x =>
                                     {
                                         EmbeddedVersion.GetVersionAndVariantFromFirmware(x, out var firmwareVersion, out _);
                                         // Version compares part by part: 1.5.9 is below 1.6.0 and
                                         // sets the flag, 1.6.0 does not. A firmware string that
                                         // gives no version does nothing.
                                         if (firmwareVersion != null && firmwareVersion < new Version(1, 6, 0))
                                         {
                                             var testDataObject = GetRenlanix<DataObjectValueBitstring>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4962_MwgHwInfo1));
                                             if (testDataObject != null)
                                             {
                                                 // The flag is only ever set to true here; a later
                                                 // newer firmware does not clear it.
                                                 testDataObject.Value.IgnoreMaxCheck = true;
                                             }
                                         }
                                     })
                          .DisposeWith(CompositeDisposable);
            }
        }

        /// <summary>
        /// Unlinks every value list item from its rule, so no item is restricted by one.
        /// SetRulesToValueListItems links them again.
        /// </summary>
        internal void RemoveRulesFromValueListItems()
        {
            foreach (var valueListItem in ValueLists.SelectMany(x => x.Items))
            {
                valueListItem.Rule = null;
            }
        }

        /// <summary>
        /// Reads the value lists of the rule repository's dataset, not this repository's own, and
        /// keeps elements with a non-blank RulesetId. Each is matched by ID to a loaded item, and
        /// the first match gets the rule. Items with no matching element keep their current rule,
        /// so RemoveRulesFromValueListItems comes first for a clean state.
        /// </summary>
        internal void SetRulesToValueListItems(RuleRepository ruleRepository)
        {
            var dataSet = ruleRepository.Dataset;
            var valueListElementCtWithRule = new List<ValueListElementCT>();
            if (dataSet.ParameterDefinition?.ValueList != null)
            {
                valueListElementCtWithRule.AddRange(GetValueListElementCtsWithRule(dataSet.ParameterDefinition.ValueList));
            }

            if (dataSet.ProcDataDefinition?.ValueList != null)
            {
                valueListElementCtWithRule.AddRange(GetValueListElementCtsWithRule(dataSet.ProcDataDefinition.ValueList));
            }

            if (dataSet.ChannelDefinition?.ValueList != null)
            {
                valueListElementCtWithRule.AddRange(GetValueListElementCtsWithRule(dataSet.ChannelDefinition.ValueList));
            }

            // Materialised once so each element's lookup does not redo the SelectMany; elements
            // with no loaded item are skipped.
            var valueListItems = ValueLists.SelectMany(x => x.Items).ToList();
            foreach (var valueListElementCt in valueListElementCtWithRule)
            {
                var valueListItem = valueListItems.FirstOrDefault(x => x.ID == valueListElementCt.Id);
                if (valueListItem != null)
                {
                    valueListItem.Rule = ruleRepository.Get(valueListElementCt.RulesetId);
                }
            }

            IEnumerable<ValueListElementCT> GetValueListElementCtsWithRule(IEnumerable<ValueListCT> list)
            {
                return list.SelectMany(x => x.ValueListElement).Where(x => !string.IsNullOrWhiteSpace(x.RulesetId));
            }
        }

        /// <summary>
        /// Gives NotSet for an unknown ID and NotOverridden for Mwg and Mwg2 objects when asked to
        /// ignore them, before anything is written. Otherwise it writes the raw value either as
        /// base value or as value, and the status applies only to read-only and read-write
        /// parameters.
        /// </summary>
        internal ValueSetState SetDataObjectValue(string dataObjectId, string valueRaw, int? status, OriginOfValue originOfValue = OriginOfValue.CommunicationOrExchange, bool ignoreMwgParameters = false, bool setBaseValues = true)
        {
            if (!TryGetRenlanix(dataObjectId, out var dataObject)) { return ValueSetState.NotSet; }

            if (ignoreMwgParameters && (dataObject.AssemblyGroup is AssemblyGroup.Mwg || dataObject.AssemblyGroup == AssemblyGroup.Mwg2))
            {
                return ValueSetState.NotOverridden;
            }

            if (setBaseValues)
            {
                dataObject.ValueAbstract.SetValueBase(valueRaw, originOfValue);
            }
            else
            {
                dataObject.ValueAbstract.SetValue(valueRaw, originOfValue);
            }

            if ((dataObject.DataObjectType == DataObjectType.ReadOnlyParameter || dataObject.DataObjectType == DataObjectType.ReadWriteParameter) && status.HasValue)
            {
                // The cast keeps the low eight bits, so a status of 300 is stored as 44.
                dataObject.ReadStatusByte = (byte)status.Value;
            }

            // The result comes from the value's validity after the write.
            return dataObject.ValueAbstract.IsValid ? ValueSetState.OK : ValueSetState.Error;
        }

        /// <summary>
        /// Only write-only parameters copy their default into their base value; other kinds are
        /// left as they are.
        /// </summary>
        internal void SetDefaultValues()
        {
            var dataObjects = GetAll(DataObjectType.WriteOnlyParameter);
            foreach (var dataObject in dataObjects)
            {
                dataObject.ValueAbstract.SetValueDefaultToValueBase();
            }
        }

        /// <summary>
        /// The dependency service is null when the hardcoded dependencies were used, hence the null
        /// check.
        /// </summary>
        protected override void DisposeImpl()
        {
            DependencyDescriptionService?.Dispose();
            _dataObjectsUpdater?.ForEach(x => x.Dispose());
            base.DisposeImpl();
        }

        private void Load()
        {
            // ValueLists is rebuilt from scratch. Each definition's value lists go into their own
            // dictionary, so a data object can only use value lists of its own definition, and
            // ToDictionary throws on a repeated value list ID within one definition.
            ValueLists = new List<ValueList>();
            if (_dataSet.ParameterDefinition?.Parameter != null)
            {
                // Value lists are built only when the definition has parameters; value lists of a
                // definition without parameters are not loaded.
                var valueLists = CreateValueList(_dataSet.ParameterDefinition.ValueList);
                ValueLists.AddRange(valueLists);
                var valueListDictionary = valueLists.ToDictionary(x => x.ID);
                foreach (var parameterTypeCt in _dataSet.ParameterDefinition.Parameter)
                {
                    if (parameterTypeCt.ParameterType == CONTROL_SYSTEM_DATA_TYPE)
                    {
                        continue;
                    }

                    DataObjects.Add(parameterTypeCt.Id, DataObjectFactoryRenlanix.Create(parameterTypeCt, ProductVariant.ProductType, valueListDictionary));
                }
            }

            if (_dataSet.ProcDataDefinition?.ProcData != null)
            {
                var valueLists = CreateValueList(_dataSet.ProcDataDefinition.ValueList);
                ValueLists.AddRange(valueLists);
                var valueListDictionary = valueLists.ToDictionary(x => x.ID);
                foreach (var procDataTypeCt in _dataSet.ProcDataDefinition.ProcData)
                {
                    DataObjects.Add(procDataTypeCt.Id, DataObjectFactoryRenlanix.Create(procDataTypeCt, ProductVariant.ProductType,
                                                                       valueListDictionary));
                }
            }

            if (_dataSet.ChannelDefinition?.Channel != null)
            {
                var valueLists = CreateValueList(_dataSet.ChannelDefinition.ValueList);
                ValueLists.AddRange(valueLists);
                var valueListDictionary = valueLists.ToDictionary(x => x.ID);
                foreach (var channelTypeCt in _dataSet.ChannelDefinition.Channel)
                {
                    DataObjects.Add(channelTypeCt.Id, DataObjectFactoryRenlanix.Create(channelTypeCt, ProductVariant.ProductType,
                                                                     valueListDictionary));
                }
            }

            // all data objects created, now replace connections between the value list items and the corresponding data objects
            ValueLists.Where(x => x.IsDataObjectValueList)
                      .ForEach(x => 
                           {
                               // The cast expects every item of a data-object value list to be a
                               // ValueListItemDataObject, as CreateValueList makes for
                               // process-data elements.
                               foreach (ValueListItemDataObject valueListItem in x.Items.Cast<ValueListItemDataObject>())
                               {
                                   // The item value is turned into a process-data identifier. A
                                   // hit links the object itself; a miss keeps only the
                                   // identifier, leaves the object unset and logs a warning.
                                   var identifierOfDataObject = DataObjectHelper.GetPZDIdentifier(valueListItem.Value);
                                   if (DataObjects.TryGetValue(identifierOfDataObject, out var dataObjectAssociated))
                                   {
                                       valueListItem.DataObject = dataObjectAssociated;
                                   }
                                   else
                                   {
                                       valueListItem.DataObjectId = identifierOfDataObject;
                                       Log.Warning($"ValueListItem.Value \"{valueListItem.Value}\" not found in DataObjects!");
                                   }
                               }
                           });

            // so that the language can be set, the user infomanager must be set and the DataObjects must be fully initialized
            DataObjects.Values.ForEach(x => x.SetUserInfoManager(_userInfoManager));

            // Runs after the user info manager is set on every object, as the comment above
            // requires.
            UpdateTexts();

            // Exactly one mechanism is set up: the described dependencies when the dataset has
            // them, else the hardcoded limit updaters.
            if (_dataSet.DependencyDescriptions != null)
            {
                InitDependencyDescriptions();
            }
            else
            {
                InitHardCodedDependencies();
            }

            // Runs after all objects exist, since it looks up the firmware and hardware info
            // objects.
            CorrectionOfIncorrectDataDefinitions();


            UpdateUnits();
        }

        /// <summary>
        /// A null input gives an empty list. Process-data elements become items linked to data
        /// objects later in Load, the rest plain items, and both use the element's Enum as value.
        /// </summary>
        private List<ValueList> CreateValueList(IEnumerable<ValueListCT> valueListCtArray)
        {
            var valueListsList = new List<ValueList>();
            if (valueListCtArray == null)
            {
                return valueListsList;
            }

            foreach (var valueListCt in valueListCtArray)
            {
                var valueListItems = new List<ValueListItem>();
                foreach (var valueListItemCt in valueListCt.ValueListElement)
                {
                    if (valueListItemCt.IsProcDataElement)
                    {
                        var procDataValue = valueListItemCt.Enum;
                        valueListItems.Add(new ValueListItemDataObject(valueListItemCt.Id, valueListItemCt.Name, procDataValue, ProductVariant.ProductType));
                    }
                    else
                    {
                        valueListItems.Add(new ValueListItem(valueListItemCt.Id, valueListItemCt.Name, valueListItemCt.Enum, ProductVariant.ProductType));

                    }
                }

                valueListsList.Add(new ValueList(valueListCt.Id, valueListItems));
            }

            return valueListsList;
        }

        private void InitDependencyDescriptions()
        {
            // Both factories get this repository so the conditions and setters they build can
            // resolve data objects by ID.
            var setterFactory = new SetterFactory(this);
            var conditionFactory = new ConditionFactory(this);
            DependencyDescriptionService = new DependencyDescriptionService(_dataSet.DependencyDescriptions.DependencyDescription, conditionFactory, setterFactory);
        }

        /// <summary>
        /// Needs the ex-version enum object to build the speed limits. A missing nominal speed
        /// parameter returns early and so skips the operating-time updater as well, while a missing
        /// operating-time parameter only skips that one.
        /// </summary>
        private void InitHardCodedDependencies()
        {
            var exVersionDataObject = GetRenlanix<DataObjectValueEnum>(NominalSpeedLimitsProvider.ExVersionParameterId);
            if (exVersionDataObject == null) { return; }

            var nominalSpeedLimitsProvider = new NominalSpeedLimitsProvider(new NominalSpeedLimitsPairsProvider(exVersionDataObject.Value));

            if (GetRenlanix(nominalSpeedLimitsProvider.NominalValueParameterId) == null) { return; }

            var updater = CreateUpdater(nominalSpeedLimitsProvider);
            if (updater != null) { _dataObjectsUpdater.Add(updater); }

            var nominalOperatingTimeLimitsProvider = new NominalOperatingTimeLimitsProvider();
            if (GetRenlanix(nominalOperatingTimeLimitsProvider.NominalValueParameterId) == null) { return; }

            updater = CreateUpdater(nominalOperatingTimeLimitsProvider);
            if (updater != null) { _dataObjectsUpdater.Add(updater); }
        }

        private DataObjectLimitsUpdater CreateUpdater(DataObjectLimitsDataProvider limitsUpdater)
        {
            // The nominal parameter is dereferenced without a null check, so callers must first
            // confirm it exists, as InitHardCodedDependencies does. A value that is not an enum
            // gives null, and no updater is added.
            var nominalValue = GetRenlanix(limitsUpdater.NominalValueParameterId).ValueAbstract as DataObjectValueEnum;
            if (nominalValue == null) { return null; }

            var dataObjectWithLimits = new DataObjectWithLimits(nominalValue, limitsUpdater.LimitsProvider);
            // Get drops unknown IDs, so the updater gets only dependent parameters and triggers
            // that exist.
            var dependentParameters = Get(limitsUpdater.DependentParameters);
            var updateTriggers = Get(limitsUpdater.UpdateTriggers);

            return new DataObjectLimitsUpdater(dataObjectWithLimits, dependentParameters, updateTriggers);
        }

        /// <summary>
        /// Converts once now, then joins CompositeDisposable so the updater lives and is disposed
        /// with the repository.
        /// </summary>
        private void UpdateUnits()
        {
            var newtonmeterToKiloNewtonUpdater = new NewtonmeterToKiloNewtonUpdater(this);
            newtonmeterToKiloNewtonUpdater.Update();
            CompositeDisposable.Add(newtonmeterToKiloNewtonUpdater);
        }
    }
}
