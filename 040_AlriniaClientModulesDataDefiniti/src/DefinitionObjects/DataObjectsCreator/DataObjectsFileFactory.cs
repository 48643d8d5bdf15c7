/*
 * Builds a DataObjectsFile from a Dataset, turning parameters, process data and channels into
 * DataObject records. Their definition records, value list and long default-value bytes are laid
 * out after an 8-byte header. Create runs the steps in a fixed order. It builds the value list
 * first with a shared address resolver, then generates the data objects while filling a shared
 * default-bytes list and the DataObjectComp1Defs map with offsets relative to their own blocks.
 * Only at the end does AdjustOffset turn those relative offsets into absolute addresses based on
 * the target offset, using block sizes from DataObjectsFileHelper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    using ProcData = Datasets.Export.Xsd.ProcData;
    using DataTypeHelper = ParameterAdministration.Helper.DataTypeHelper;

    /// <summary>
    ///     DataObjects Factory
    /// </summary>
    public class DataObjectsFileFactory
    {
        /// <summary>
        /// One converter per object kind maps textual Ids to numeric ones; the sort methods create
        /// their own instances of the same converter types.
        /// </summary>
        private readonly ParameterNameConverter _parameterNameConverter = new ParameterNameConverter();
        private readonly ProcDataNameConverter _procDataNameConverter = new ProcDataNameConverter();
        private readonly ChannelNameConverter _channelNameConverter = new ChannelNameConverter();

        private readonly Dataset _dataset;
        private readonly ITextIdHolder _idHolder;
        /// <summary>
        /// The same resolver instance is handed to the ValueListCreator and later queried in
        /// GetValueListRef, so value-list references are looked up in the resolver the value list
        /// was built with.
        /// </summary>
        private readonly ValueListAddressResolver _valueListAddressResolver;
        /// <summary>
        /// Set in Create and read by AdjustOffset for the value-list block size, so AdjustOffset
        /// depends on CreateValueList having run first.
        /// </summary>
        private ValueListElements _valueList;
        /// <summary>
        /// Absolute start address of the file; AdjustOffset shifts every relative offset by it.
        /// </summary>
        private readonly uint _targetOffset;

        /// <summary>
        ///     Ctor 
        /// </summary>
        /// <param name="dataset"> The dataset.</param>
        /// <param name="idHolder"> The text ID holder.</param>
        /// <param name="targetOffset">Target start address</param>
        public DataObjectsFileFactory(Dataset dataset, ITextIdHolder idHolder, uint targetOffset)
        {
            // The dataset is read by every step of Create, so a missing one is rejected here.
            if (dataset == null)
            {
                throw new ArgumentNullException(nameof(dataset));
            }

            _dataset = dataset;
            _idHolder = idHolder;
            _targetOffset = targetOffset;
            _valueListAddressResolver = new ValueListAddressResolver();
            // Create adds entries without clearing this map, so a second Create call on the same
            // instance starts with the entries of the first.
            DataObjectComp1Defs = new Dictionary<DataObjectComp1, uint>();
        }

        /// <summary>
        ///     DataObjectComp1Defs
        /// </summary>
        protected Dictionary<DataObjectComp1, uint> DataObjectComp1Defs { get; set; }

        /// <summary>
        /// Creates the DataObject file.
        /// </summary>
        public DataObjectsFile Create()
        {
            DataObjectsFile resultFile = new DataObjectsFile();
            resultFile.TargetOffset = _targetOffset;

            var version = VersionHelper.ParseVersion(_dataset.Version);

            resultFile.Version = version;
            // Built before the data objects, because GetValueListRef asks the same resolver for
            // addresses while the objects are created.
            _valueList = CreateValueList();

            resultFile.ValueList = _valueList;

            // Collects the bytes of defaults too long to be stored inline; each object with such a
            // default records its starting index in this list, which AdjustOffset later turns into
            // an address.
            List<byte> defaultValues = new List<byte>();
            resultFile.DataObjects = CreateDataObjects(defaultValues);
            resultFile.DefaultValues = defaultValues.ToArray();

            // Must run after all data objects, definitions and the value list exist, because the
            // block start addresses depend on their counts.
            AdjustOffset(resultFile);

            resultFile.DataObjectComp1Defs = DataObjectComp1Defs.Keys.ToList();

            return resultFile;
        }

        /// <summary>
        /// Adjusts the offset in the DataObjects using the _targetOffset.
        /// </summary>
        /// <param name="dataObjectFile">The data object file to be adjusted.</param>
        private void AdjustOffset(DataObjectsFile dataObjectFile)
        {
            // Layout from the target offset: header (8 bytes), data objects (8 bytes each),
            // definitions (28 bytes each), value list (8 bytes each), then the default bytes.
            // Example: offset 4096, 3 data objects, 3 definitions and 2 value-list elements give
            // startComp1 = 4096+8+24 = 4128, startValueList = 4128+84 = 4212, startDefaults =
            // 4212+16 = 4228.
            int doSize = DataObjectsFileHelper.GetComp2Size(dataObjectFile.DataObjects.Count);
            int comp1Size = DataObjectsFileHelper.GetComp1Size(DataObjectComp1Defs.Count);
            int valueListSize = DataObjectsFileHelper.GetValueListSize(_valueList.Count);

            uint startComp1 = (uint)(_targetOffset + DataObjectsFileHelper.HeaderSize + doSize);
            uint startValueList = (uint)(startComp1 + comp1Size);
            uint startDefaults = (uint)(startValueList + valueListSize);

            // The offset must be also adjusted for the ValueList and Defaults list
            foreach (var comp1 in DataObjectComp1Defs.Keys)
            {
                // ValueListRef holds a position relative to the value-list block until here; the
                // addition makes it absolute, so running this method twice would shift it again.
                if (comp1.HasValueList)
                {
                    comp1.ValueListRef = startValueList + comp1.ValueListRef;
                }

                // For long defaults DefaultValue holds the index from GetDefault, e.g. index 12
                // becomes 4228+12 = 4240 in the example above; short defaults hold the value
                // itself and stay untouched.
                if (DataTypeHelper.IsLongDefaultValue(comp1.DataType))
                {
                    comp1.DefaultValue = startDefaults + comp1.DefaultValue;
                }
            }

            // The offset must be also adjusted for the comp1 list
            foreach (var dataObject in dataObjectFile.DataObjects)
            {
                // The relative offset stored by ToDataObjectComp1Defs becomes the absolute address
                // of the object's definition record.
                dataObject.DataObjectsDefinitionAddress = startComp1 + dataObject.DataObjectsDefinitionAddress;
            }
        }

        private ValueListElements CreateValueList()
        {
            var valueListCreator = new ValueListCreator(_dataset, _idHolder)
            {
                ValueListAddressResolver = _valueListAddressResolver
            };
            return valueListCreator.Create();
        }

        private DataObjects CreateDataObjects(List<byte> defaultValues)
        {
            DataObjects datacollection = new DataObjects();

            // Each section is optional and a missing one adds no objects; the order parameters,
            // process data, channels fixes the record order and the offsets of their definitions
            // and default bytes.
            if (_dataset.ParameterDefinition != null && _dataset.ParameterDefinition.Parameter != null)
            {
                AddParameter(datacollection, defaultValues);
            }

            if (_dataset.ProcDataDefinition != null && _dataset.ProcDataDefinition.ProcData != null)
            {
                AddProcData(datacollection, defaultValues);
            }

            if (_dataset.ChannelDefinition != null && _dataset.ChannelDefinition.Channel != null)
            {
                AddChannels(datacollection);
            }

            return datacollection;
        }

        private void AddParameter(List<DataObject> dataObjects, List<byte> defaultValues)
        {
            foreach (ParameterTypeCT parameter in GetApplicationParameters())
            {
                DataObject dobj = new DataObject();
                // The converted numeric Id is narrowed to 16 bits, so values above 65535 lose
                // their upper bits.
                dobj.Id = (ushort)_parameterNameConverter.ConvertToAc2Name(parameter.Id);
                dobj.TextId = _idHolder.GetDeviceTextId(parameter.Id);
                // Parameters get record type 2, process data 1 and channels 3.
                dobj.Type = 2;
                dobj.Unit = (byte)parameter.Unit;
                dobj.ScalFactor = (byte)parameter.ScalFactor;
                dobj.ReadAccess = (byte)parameter.ReadAccess;
                dobj.WriteAccess = (byte)parameter.WriteAccess;
                dobj.PrimaryMemory = parameter.PrimaryMemory;
                dobj.BackupMemory = parameter.BackupMemory;
                dobj.OptionFlags = parameter.OptionFlags;
                dobj.UpdateRate = parameter.UpdateRate;
                dobj.Hysteresis = parameter.Hysteresis;

                // Sets the value-list reference and flag only when RefType is non-empty; otherwise
                // both keep their defaults.
                GetValueListRef(dobj, parameter.RefType);

                dobj.MinValue = DefaultValueConverter.GetValue(parameter.Type, parameter.ValueMin);
                dobj.MaxValue = DefaultValueConverter.GetValue(parameter.Type, parameter.ValueMax);

                dobj.DataType = (byte)parameter.Type;
                // Receives either the encoded value or, for long types, an index into
                // defaultValues.
                dobj.DefaultValue = GetDefault(parameter.Type, parameter.DefaultValue, defaultValues);

                dataObjects.Add(dobj);
                // The object itself is the map key, so it is registered only after all its fields
                // are set.
                ToDataObjectComp1Defs(dobj);
            }

        }

        private IEnumerable<ParameterTypeCT> GetApplicationParameters()
        {
            // Only parameters whose ParameterType is 1, 128 or 64 become data objects; all others
            // are skipped.
            var applicationParameter = _dataset.ParameterDefinition.Parameter.Where(x => x.ParameterType == 1u || x.ParameterType == 128u
                                        || x.ParameterType == 64u).ToList();
            return SortParameter(applicationParameter);
        }

        private static IEnumerable<ParameterTypeCT> SortParameter(IList<ParameterTypeCT> dataObject)
        {
            // Orders by numeric Id: each Id is converted, the numbers are sorted ascending, and
            // each number is converted back to find its entry. Single needs exactly one match per
            // converted-back Id, so duplicate Ids, or an Id that does not round-trip through the
            // converter, raise an InvalidOperationException.
            var names = dataObject.Select(x => new { x.Id });

            List<uint> ids = new List<uint>();

            ParameterNameConverter nameConverter = new ParameterNameConverter();
            foreach (var name in names)
            {
                ids.Add(nameConverter.ConvertToAc2Name(name.Id));
            }
            ids.Sort();

            var result = new Collection<ParameterTypeCT>();
            foreach (var id in ids)
            {
                // Each lookup scans the whole list, so sorting takes quadratic time in the number
                // of entries.
                result.Add(dataObject.Single(x => x.Id.Equals(nameConverter.ConvertFromAc2Name(id))));
            }

            return result;
        }

        private void ToDataObjectComp1Defs(DataObject dataObject)
        {
            // Get address out of def
            uint address;
            // A key equal to one already present, by the key type's equality, reuses that entry's
            // offset. A new key gets Count*28, the offset just past the existing definitions, e.g.
            // 56 for the third entry.
            if (!DataObjectComp1Defs.ContainsKey(dataObject))
            {
                var comp1Size = DataObjectsFileHelper.GetComp1Size(DataObjectComp1Defs.Count);
                // Set address into the def
                DataObjectComp1Defs.Add(dataObject, (uint)comp1Size);
            }
            // Always finds the key here, since it was added above if missing.
            DataObjectComp1Defs.TryGetValue(dataObject, out address);
            // Set address into dataObject
            dataObject.DataObjectsDefinitionAddress = address;
        }

        private void GetValueListRef(DataObject dataObject, string refType)
        {
            if (!string.IsNullOrEmpty(refType))
            {
                // The address is relative to the value-list start; AdjustOffset adds the block
                // start later.
                dataObject.ValueListRef = _valueListAddressResolver.GetAddress(refType);
                dataObject.HasValueList = true;
            }
        }

        /// <summary>
        /// Get default values from dataobjects. This function always returns 4 bytes. If the type is
        /// for multipe bytes, the second s the address in the defaults byte table. Otherwise
        /// it s the value as specified in the table.
        /// </summary>
        /// <param name="type">the ac2 name of the datatype</param>
        /// <param name="defaultValue">the default value as string</param>
        /// <param name="defaultValues">byte list with the default values for multiple bytes</param>
        /// <returns>4 bytes</returns>
        private uint GetDefault(ushort type, string defaultValue, List<byte> defaultValues)
        {
            var @return = defaultValue;

            // Long types append their bytes to the shared list and return the starting index.
            // Example: with 12 bytes already stored, a 22-byte default fills indexes 12 to 33 and
            // 12 is returned.
            if (DataTypeHelper.IsLongDefaultValue(type))
            {
                int defaultValueIndex = defaultValues.Count;
                byte[] defValue = DefaultValueConverter.DefaultValueToByteArray(type, defaultValue);

                defaultValues.AddRange(defValue);

                return (uint)defaultValueIndex;
            }

            // Short types store the converted value directly in the 4-byte field.
            return DefaultValueConverter.GetValue(type, @return);
        }

        private void AddProcData(List<DataObject> dataObjects, List<byte> defaultValues)
        {
            // Unlike parameters, process data is not filtered by type before sorting.
            foreach (ProcData procData in SortProcData(_dataset.ProcDataDefinition.ProcData))
            {
                DataObject dobj = new DataObject();
                dobj.Id = (ushort)_procDataNameConverter.ConvertToAc2Name(procData.Id);
                dobj.TextId = _idHolder.GetDeviceTextId(procData.Id);
                dobj.Type = 1;
                dobj.Unit = (byte)procData.Unit;
                dobj.ScalFactor = (byte)procData.ScalFactor;
                dobj.ReadAccess = (byte)procData.ReadAccess;
                dobj.WriteAccess = (byte)procData.WriteAccess;
                dobj.DataType = (byte)procData.Type;
                dobj.PrimaryMemory = procData.PrimaryMemory;
                dobj.BackupMemory = procData.BackupMemory;
                dobj.OptionFlags = procData.OptionFlags;
                dobj.UpdateRate = procData.UpdateRate;
                dobj.Hysteresis = procData.Hysteresis;

                GetValueListRef(dobj, procData.RefType);

                dobj.MinValue = DefaultValueConverter.GetValue(procData.Type, procData.ValueMin);
                dobj.MaxValue = DefaultValueConverter.GetValue(procData.Type, procData.ValueMax);
                dobj.DefaultValue = GetDefault(procData.Type, procData.DefaultValue, defaultValues);

                dataObjects.Add(dobj);
                ToDataObjectComp1Defs(dobj);
            }
        }

        private static IEnumerable<ProcData> SortProcData(IList<ProcData> dataObject)
        {
            // Same Id ordering and Single rules as SortParameter, using the process-data
            // converter.
            var names = dataObject.Select(x => new { x.Id });

            List<uint> ids = new List<uint>();

            ProcDataNameConverter nameConverter = new ProcDataNameConverter();
            foreach (var name in names)
            {
                ids.Add(nameConverter.ConvertToAc2Name(name.Id));
            }
            ids.Sort();

            var result = new Collection<ProcData>();
            foreach (var id in ids)
            {
                result.Add(dataObject.Single(x => x.Id.Equals(nameConverter.ConvertFromAc2Name(id))));
            }

            return result;
        }

        private void AddChannels(List<DataObject> dataObjects)
        {
            foreach (ChannelType channel in SortChannels(_dataset.ChannelDefinition.Channel))
            {
                DataObject dobj = new DataObject();
                dobj.Id = (ushort)_channelNameConverter.ConvertToAc2Name(channel.Id);
                dobj.TextId = _idHolder.GetDeviceTextId(channel.Id);
                dobj.Type = 3;
                dobj.Unit = (byte)channel.Unit;
                dobj.ScalFactor = (byte)channel.ScalFactor;
                dobj.ReadAccess = (byte)channel.ReadAccess;
                dobj.WriteAccess = (byte)channel.WriteAccess;
                dobj.DataType = (byte)channel.Type;
                dobj.PrimaryMemory = channel.PrimaryMemory;
                dobj.BackupMemory = channel.BackupMemory;
                dobj.OptionFlags = channel.OptionFlags;
                dobj.UpdateRate = channel.UpdateRate;
                dobj.Hysteresis = channel.Hysteresis;

                GetValueListRef(dobj, channel.RefType);

                dobj.MinValue = DefaultValueConverter.GetValue(channel.Type, channel.ValueMin);
                dobj.MaxValue = DefaultValueConverter.GetValue(channel.Type, channel.ValueMax);
                // Channels get no default: the field is 0 and nothing is appended to the default
                // bytes.
                dobj.DefaultValue = 0;

                dataObjects.Add(dobj);
                ToDataObjectComp1Defs(dobj);
            }
        }

        private static IEnumerable<ChannelType> SortChannels(IList<ChannelType> dataObject)
        {
            // Same Id ordering and Single rules as SortParameter, using the channel converter.
            var names = dataObject.Select(x => new { x.Id });

            List<uint> ids = new List<uint>();

            ChannelNameConverter nameConverter = new ChannelNameConverter();
            foreach (var name in names)
            {
                ids.Add(nameConverter.ConvertToAc2Name(name.Id));
            }
            ids.Sort();

            var result = new Collection<ChannelType>();
            foreach (var id in ids)
            {
                result.Add(dataObject.Single(x => x.Id.Equals(nameConverter.ConvertFromAc2Name(id))));
            }

            return result;
        }
    }
}
