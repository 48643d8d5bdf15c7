/*
 * Builds and holds the data objects for the parameters of an XML data definition, keyed by
 * parameter key, along with a flat list of its menu-tree folders. Fill reads the parameters and
 * finds those whose min, max or dimension attribute refers to another parameter. It then creates
 * or reuses one data object per key, links each master value object to its slave, and subscribes
 * PropertyChanged handlers that copy master values into the slave's ValueMin, ValueMax or
 * UnitString. The pair list survives between calls so a later Fill can unsubscribe the old
 * handlers first. Fill must run before GetAllFolders, since the folder dictionary is only set
 * there.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    public class ParameterRepository : DataObjectRepository
    {
        /// <summary>
        /// Source of both the parameters and the menu tree; released on dispose.
        /// </summary>
        private XmlRoot _xmlRoot;
        private readonly bool _legacy;
        private readonly IUserInfoManager _userInfoManager;
        /// <summary>
        /// All menu folders at every depth, keyed by folder Key; built at the end of Fill.
        /// </summary>
        private Dictionary<string, Folder> _folderList;
        /// <summary>
        /// An attribute value starting with this prefix is compared whole against every parameter's
        /// Action, so a MinValue of "[X]" binds to the parameter whose Action is exactly "[X]".
        /// </summary>
        private const string ParameterReferenceBegin = "[";
        /// <summary>
        /// Null before the first Fill; afterwards it holds each master/slave pair with its
        /// subscribed handler, so the next Fill or dispose can find them.
        /// </summary>
        private List<MasterSlaveParameter> _masterSlaveParameters;

        public ParameterRepository(XmlRoot xmlRoot, bool legacy, ProductType productType, IUserInfoManager userInfoManager) : base (productType)
        {
            this._xmlRoot = xmlRoot;
            this._legacy = legacy;
            this._userInfoManager = userInfoManager;
        }

        /// <summary>
        /// The as cast gives null when the stored object is not a DataObjectImatic.
        /// </summary>
        public DataObjectImatic GetImatic(string ID)
        {
            return Get(ID) as DataObjectImatic;
        }
       
        public IEnumerable<Folder> GetAllFolders()
        {
            return _folderList.Values;
        }

        public void Fill()
        {
            var parameterList = DataDefinitionFileLoader.GetAllParameters(_xmlRoot);
          
            // If Fill is called more than 1 time we have to reset the master slave parameters
            //  because they could be associated with an existing instance of a data object
            //  This is the case e.g. if an other config is loaded, since the same parameter
            //  can then appear with a different instance
            if (_masterSlaveParameters != null)
            {
                DeactiveMasterSlaveParameters(_masterSlaveParameters);
                _masterSlaveParameters.Clear();
                
            }

            // Must run before the loop because it overwrites the slaves' MinValue, MaxValue and
            // Dimension attributes with the master's DefaultValue, so newly created objects start
            // from that default.
            _masterSlaveParameters = IdentifyMasterSlaveParametersAndSetInitialDependentValues(parameterList);

            var menuTreeFolders = GetFolderList();

            foreach (Parameter dataDefinitionParameter in parameterList)
            {
                // A null conversion result falls back to 0, so parameters lacking these attributes
                // all share the address 0/0/0.
                var slot = DataObjectValueConverterByte.Instance.ToValue(dataDefinitionParameter.Attributes.Slot) ?? 0;
                var index = DataObjectValueConverterByte.Instance.ToValue(dataDefinitionParameter.Attributes.Index) ?? 0;
                var structIndex = DataObjectValueConverterByte.Instance.ToValue(dataDefinitionParameter.Attributes.StructIndex) ?? 0;

                if (!DataObjects.ContainsKey(dataDefinitionParameter.Key))
                {
                    DataObjectImatic dataObject = null;

                    // A new key whose slot, index and struct index match a stored object reuses
                    // that object, so several keys can point to one instance; only when nothing
                    // matches is a new object created.
                    dataObject = DataObjects.Values.OfType<DataObjectImatic>().FirstOrDefault(x => x.Slot == slot && x.Index == index && x.StructIndex == structIndex);

                    if (dataObject == null)
                    {
                        dataObject = (DataObjectImatic)DataObjectFactoryImatic.Create(dataDefinitionParameter, ProductType.AC,
                            _legacy);
                    }

                    // Keys that already existed are connected to their stored data object below.
                    ConnectMasterSlaveParameters(_masterSlaveParameters, dataDefinitionParameter, dataObject);
                    DataObjects.Add(dataDefinitionParameter.Key, dataObject);
                    // Runs for every newly added key, including keys that reuse an existing
                    // object.
                    dataObject.SetUserInfoManager(_userInfoManager);
                   
                    // Value lists of list-valued objects are gathered into the base collection for
                    // each new key.
                    if (dataObject.ValueAbstract is DataObjectValueList dataObjectValueList)
                    {
                        ValueLists.Add(dataObjectValueList.SelectableValueList.ValueList);
                    }
                }
                else
                {
                    ConnectMasterSlaveParameters(_masterSlaveParameters, dataDefinitionParameter, DataObjects[dataDefinitionParameter.Key]);
                }
            }

            // By this point every parameter in the list has passed through
            // ConnectMasterSlaveParameters, so each pair has both its master and slave value
            // objects assigned before handlers are attached.
            ActivateMasterSlaveParameters(_masterSlaveParameters);
            // ToDictionary throws ArgumentException if two folders anywhere in the tree share a
            // Key.
            _folderList = menuTreeFolders.ToDictionary(x => x.Key);
            UpdateTexts();
        }

        /// <summary>
        /// Subscribes one handler per pair to the master's PropertyChanged and stores it on the
        /// pair, so DeactiveMasterSlaveParameters can remove exactly that delegate later.
        /// </summary>
        private static void ActivateMasterSlaveParameters(List<MasterSlaveParameter> masterSlaveParameters)
        {
            foreach (var masterSlaveParameter in masterSlaveParameters)
            {
                PropertyChangedEventHandler propertyChangedEventHandler = (sender, e) =>
                {
                    // Only changes to the configured master property, Value, are propagated; all
                    // other notifications are ignored.
                    if (e.PropertyName != masterSlaveParameter.NameOfMasterDataObjectProperty)
                    {
                        return;
                    }

                    // The master value is read by reflection; if the property does not exist the
                    // null-conditional yields null, and the slave is cleared below.
                    var valueMasterDataObject =
                        masterSlaveParameter.MasterDataObject.GetType().GetProperty(masterSlaveParameter
                            .NameOfMasterDataObjectProperty)?.GetValue(masterSlaveParameter.MasterDataObject, null);
                    var propertyInfo =
                        masterSlaveParameter.SlaveDataObject.GetType()
                            .GetProperty(masterSlaveParameter.NameOfSlaveDataObjectProperty);

                    if (propertyInfo == null)
                    {
                        return;
                    }

                    // An enum master feeding a unit is handled separately: the master value is a
                    // code looked up in the master's value list, and the matching item's Name
                    // becomes the slave's unit string. For example, master value 3 selects the
                    // item whose Value is 3.
                    if (masterSlaveParameter.MasterDataObject is DataObjectValueEnum &&
                        masterSlaveParameter.NameOfSlaveDataObjectProperty == nameof(IUnitValue.UnitString))
                    {
                        if (valueMasterDataObject == null)
                        {
                            ((IUnitValue) masterSlaveParameter.SlaveDataObject).UnitString = String.Empty;
                            return;
                        }

                        // The value is parsed from its invariant string form, so a non-integer or
                        // anything outside 0–65535 throws instead of setting a unit.
                        if (ushort.TryParse(valueMasterDataObject.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var enumValue))
                        {
                            // The cast assumes enum masters are value-list objects;
                            // SingleOrDefault also throws if two items share the same value.
                            var valueListItem = ((DataObjectValueList) masterSlaveParameter.MasterDataObject)
                                .SelectableValueList.ValueList.Items.SingleOrDefault(x => x.Value == enumValue);
                            if (valueListItem != null)
                            {
                                ((IUnitValue) masterSlaveParameter.SlaveDataObject).UnitString =
                                    valueListItem.Name;
                                return;
                            }
                            else
                            {
                                throw new InvalidOperationException($"No valuelistitem found with value = {enumValue} " +
                                              $"parameter = {masterSlaveParameter.MasterParameter.Key}" +
                                              $"referenced parameter = {masterSlaveParameter.SlaveParameter.Key}");
                            }
                        }
                        else
                        {
                            throw new InvalidOperationException($"{valueMasterDataObject} could not be parsed as ushort");
                        }
                    }

                    // A null master value is passed through as null, which only works if the slave
                    // property accepts null.
                    if (valueMasterDataObject == null)
                    {
                        propertyInfo.SetValue(masterSlaveParameter.SlaveDataObject, null, null);
                        return;
                    }

                    var toType = propertyInfo.PropertyType;
                    // Converts to the slave property's declared type, because the master and slave
                    // values may be of different types.
                    object slaveValue = DynamicCast(valueMasterDataObject, toType);

                    propertyInfo.SetValue(masterSlaveParameter.SlaveDataObject, slaveValue, null);
                };

                masterSlaveParameter.MasterDataObject.PropertyChanged += propertyChangedEventHandler;
                masterSlaveParameter.MasterDataObjectPropertyChangedHandler = propertyChangedEventHandler;
            }
        }


        /// <summary>
        /// Returns the source unchanged when the types match exactly. Otherwise it looks on the
        /// destination type for an op_Implicit, then an op_Explicit, that takes the source type.
        /// Failing that, an enum target is built with Enum.ToObject, and anything else throws
        /// InvalidCastException. Operators declared only on the source type are not found.
        /// Primitive pairs such as int to double have no such method and end in the exception.
        /// </summary>
        private static object DynamicCast(object source, Type destType)
        {
            var sourceType = source.GetType();

            if (sourceType == destType)
                return source;

            var parameters = new[] { sourceType };
            var op = destType.GetMethod("op_Implicit", parameters) 
                     ?? destType.GetMethod("op_Explicit", parameters);
            if (op != null)
            {
                return op.Invoke(null, new object[] { source });
            }

            else if (destType.IsEnum)
            {
                // Enum.ToObject accepts integral source values only; other types make it throw
                // ArgumentException.
                return Enum.ToObject(destType, source);
            }

            throw new InvalidCastException();

        }

        /// <summary>
        /// Must run before the pair list is cleared, or the old master objects would keep pushing
        /// values into their slaves.
        /// </summary>
        private static void DeactiveMasterSlaveParameters(List<MasterSlaveParameter> masterSlaveParameters)
        {
            foreach(var masterSlaveParameter in masterSlaveParameters)
            {
                masterSlaveParameter.MasterDataObject.PropertyChanged -=
                    masterSlaveParameter.MasterDataObjectPropertyChangedHandler;
            }
        }

        /// <summary>
        /// Handles min, max and dimension references in three separate passes, so one slave can
        /// appear in up to three pairs. For each group of equal reference strings, the master is
        /// the single parameter whose Action equals that string. SingleOrDefault throws if several
        /// parameters share that Action. If no master is found, the group is skipped and the
        /// attribute keeps its reference string.
        /// </summary>
        private static List<MasterSlaveParameter> IdentifyMasterSlaveParametersAndSetInitialDependentValues(ICollection<Parameter> parameterList)
        {
            var masterSlaveParameters = new List<MasterSlaveParameter>();

            var parametersMinValue = parameterList
                .Where(x => x.Attributes.MinValue.StartsWith(ParameterReferenceBegin)).GroupBy(x => x.Attributes.MinValue)
                .ToList();

            var parametersMaxValue = parameterList
                .Where(x => x.Attributes.MaxValue.StartsWith(ParameterReferenceBegin)).GroupBy(x => x.Attributes.MaxValue)
                .ToList();

            var parametersDimension = parameterList
                .Where(x => x.Attributes.Dimension.StartsWith(ParameterReferenceBegin)).GroupBy(x => x.Attributes.Dimension)
                .ToList();

            foreach (var group in parametersMinValue)
            {
                var masterParameter = parameterList.SingleOrDefault(x => x.Attributes.Action == group.Key);
                if (masterParameter != null)
                {
                   
                    foreach (var slaveParameter in group)
                    {
                        // Gives the slave its starting value before any data object exists; later
                        // changes arrive through the handler.
                        slaveParameter.Attributes.MinValue = masterParameter.Attributes.DefaultValue;
                        masterSlaveParameters.Add(new MasterSlaveParameter()
                        {
                            MasterParameter = masterParameter, SlaveParameter = slaveParameter, 
                            NameOfMasterDataObjectProperty = nameof(DataObjectValue<object>.Value),
                            NameOfSlaveDataObjectProperty = nameof(DataObjectValueNumeric<object>.ValueMin)
                        });
                    }
                }
            }

            foreach (var group in parametersMaxValue)
            {
                var masterParameter = parameterList.SingleOrDefault(x => x.Attributes.Action == group.Key);
                if (masterParameter != null)
                {
                   
                    foreach (var slaveParameter in group)
                    {
                        slaveParameter.Attributes.MaxValue = masterParameter.Attributes.DefaultValue;
                        masterSlaveParameters.Add(new MasterSlaveParameter()
                        {
                            MasterParameter = masterParameter,
                            SlaveParameter = slaveParameter,
                            NameOfMasterDataObjectProperty = nameof(DataObjectValue<object>.Value),
                            NameOfSlaveDataObjectProperty = nameof(DataObjectValueNumeric<object>.ValueMax)
                        });
                    }
                }
            }

            foreach (var group in parametersDimension)
            {
                var masterParameter = parameterList.SingleOrDefault(x => x.Attributes.Action == group.Key);
                if (masterParameter != null)
                {
                    foreach (var slaveParameter in group)
                    {
                        // For a dimension reference, the master's default replaces the unit
                        // attribute.
                        slaveParameter.Attributes.Dimension = masterParameter.Attributes.DefaultValue;
                        masterSlaveParameters.Add(new MasterSlaveParameter()
                        {
                            MasterParameter = masterParameter,
                            SlaveParameter = slaveParameter,
                            NameOfMasterDataObjectProperty = nameof(DataObjectValue<object>.Value),
                            NameOfSlaveDataObjectProperty = nameof(IUnitValue.UnitString)
                        });
                    }
                }
            }

            return masterSlaveParameters;
        }

        /// <summary>
        /// Parameters are matched by reference, and one parameter can be master in some pairs and
        /// slave in others. The value object, not the data object itself, is wired, since the
        /// handlers read and write its properties. Each query is copied with ToList before the loop
        /// assigns to the pairs.
        /// </summary>
        private static void ConnectMasterSlaveParameters(IReadOnlyCollection<MasterSlaveParameter> masterSlaveParameters, Parameter parameter, DataObject dataObject)
        {
            foreach (var masterSlaveParameter in masterSlaveParameters.Where(x => x.MasterParameter == parameter).ToList())
            {
                masterSlaveParameter.MasterDataObject = dataObject.ValueAbstract;
            }

            foreach (var masterSlaveParameter in masterSlaveParameters.Where(x => x.SlaveParameter == parameter).ToList())
            {
                masterSlaveParameter.SlaveDataObject = dataObject.ValueAbstract;
            }
        }

        /// <summary>
        /// Each top-level folder is followed by all of its descendants. For example, A with
        /// children B and C, where B holds D, gives A, B, C, D.
        /// </summary>
        private IEnumerable<Folder> GetFolderList()
        {
            var folders = new List<Folder>();

            foreach (var folder in _xmlRoot.MenuTree.Folders)
            {
                folders.Add(folder);
                folders.AddRange(GetFolderFolders(folder));
            }

            return folders;
        }

        /// <summary>
        /// Adds all direct children first, then recurses into each child, so siblings come before
        /// their own subfolders.
        /// </summary>
        private static IEnumerable<Folder> GetFolderFolders(Folder menuTreeFolder)
        {
            var allFolders = new List<Folder>();
            allFolders.AddRange(menuTreeFolder.Folders);

            foreach (var folder in menuTreeFolder.Folders)
            {
                allFolders.AddRange(GetFolderFolders(folder));
            }

            return allFolders;
        }

        /// <summary>
        /// Clears the folder and pair collections without unsubscribing the stored handlers, then
        /// lets the base class dispose the rest.
        /// </summary>
        protected override void DisposeImpl()
        {
            _folderList?.Clear();
            _folderList = null;
            _masterSlaveParameters?.Clear();
            _masterSlaveParameters = null;;
            _xmlRoot = null;
            base.DisposeImpl();
        }

        /// <summary>
        /// Returns the first match in dictionary enumeration order; the cast throws if any stored
        /// object is not a DataObjectImatic.
        /// </summary>
        public DataObject Get(byte slot, byte index, byte structIndex)
        {
            return DataObjects.Values.FirstOrDefault(x =>
            {
                var imaticDataObject = (DataObjectImatic) x;
                return imaticDataObject.Slot == slot && imaticDataObject.Index == index &&
                       imaticDataObject.StructIndex == structIndex;
            });
        }

        /// <summary>
        /// Because several keys can share one instance, the result may contain the same object more
        /// than once.
        /// </summary>
        public IEnumerable<DataObject> GetAll(byte slot, byte index, byte structIndex)
        {
            return DataObjects.Values.Where(x =>
            {
                var imaticDataObject = (DataObjectImatic) x;
                return imaticDataObject.Slot == slot && imaticDataObject.Index == index &&
                       imaticDataObject.StructIndex == structIndex;
            });
        }

        /// <summary>
        /// Same scan as Get, but keeps the last match in enumeration order.
        /// </summary>
        public DataObject GetLast(byte slot, byte index, byte structIndex)
        {
            return DataObjects.Values.LastOrDefault(x =>
            {
                var imaticDataObject = (DataObjectImatic) x;
                return imaticDataObject.Slot == slot && imaticDataObject.Index == index &&
                       imaticDataObject.StructIndex == structIndex;
            });
        }
    }
}
