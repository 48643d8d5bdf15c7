/*
 * Turns one 16-byte record into an LtrRecordItem. It decodes the timestamp, id, type and status,
 * resolves the data object by type and id, and formats the 4-byte value with the converter for
 * that object's data type. Resolved data objects are cached for the factory's lifetime, so
 * repeated ids skip the repository lookup.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    /// <summary>
    /// Factory to create LtrRecordItems from bytes in the binary file.
    /// </summary>
    public class LtrRecordItemFactory
    {
        readonly DataDefinitionServiceRenlanix _definitionService;

        /// <summary>
        /// Keyed by the identifier from DataObjectHelper.GetIdentifier, and only found objects are
        /// stored.
        /// </summary>
        private Dictionary<string, DataObjectRenlanix> _cache;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="definitionService"></param>
        public LtrRecordItemFactory(DataDefinitionServiceRenlanix definitionService)
        {
            _definitionService = definitionService ?? throw new ArgumentNullException(nameof(definitionService));
            _cache = new Dictionary<string, DataObjectRenlanix>();
        }

        /// <summary>
        /// Create data point from given byte data. The order of the data bytes is important.
        /// </summary>
        /// <param name="data">The data bytes.</param>
        public LtrRecordItem Create(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (data.Length != 16)
            {
                throw new InvalidOperationException("wrong length");
            }

            var item = new LtrRecordItem();

            // The record layout is bytes 0-1 ms, 2 sec, 3 min, 4 hour, 5 day, 6 month, 7 year
            // offset, 8-9 id, 10 type, 11 status, 12-15 value. The two-byte fields use machine
            // byte order.
            var ms = BitConverter.ToUInt16(data, 0);
            var sec = data[2];
            var min = data[3];
            var hour = data[4];
            var day = data[5];
            var month = data[6];
            // The year byte is an offset from 2000, so 0 to 255 maps to 2000 to 2255; e.g. 24
            // gives 2024.
            var year = data[7] + 2000;
            // Invalid fields, such as month 0 or more than 999 ms, make the DateTime constructor
            // throw, and Read reports that as a corrupt file.
            item.Timestamp = new DateTime(year, month, day, hour, min, sec, ms);

            var id = BitConverter.ToUInt16(data, 8);
            var type = data[10];
            var status = data[11];

            var datapoint = new byte[4];
            Array.Copy(data, 12, datapoint, 0, 4);

            item.Type = type;
            // Only a status byte of exactly 1 counts as true.
            item.Status = status == 1;

            // data
            var identifier = DataObjectHelper.GetIdentifier((DataObjectType)type, id);
            // A cache miss leaves dataObject null, so the repository is asked; a repository miss
            // is not cached and ends in the exception below.
            _cache.TryGetValue(identifier, out var dataObject);
            if (dataObject == null)
            {
                dataObject = _definitionService.DataObjectRepositoryRenlanix.GetRenlanix(identifier);
                if (dataObject != null)
                {
                    _cache.Add(identifier, dataObject);
                }
            }

            if (dataObject != null)
            {
                item.Id = id;
                // The data object's DataType selects the extension that renders the 4 value bytes
                // as a string; Id is set only on this path.
                item.Data = DataTypeExtensionsRepository.GetExtension((Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType)dataObject.DataType).ConvertToString(datapoint);
            }
            else
            {
                throw new InvalidOperationException($"LtrDataObject with Type: {type} and ID: {id} not found.");
            }

            return item;
        }
    }
}
