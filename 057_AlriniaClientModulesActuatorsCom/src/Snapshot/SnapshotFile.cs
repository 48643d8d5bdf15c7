/*
 * Holds one actuator snapshot: identification strings and a device type read from a SevenActuator,
 * plus the captured content, which is the data objects, an event log file and characteristic
 * files. Create and CreateAndSetProperties fill the identification through
 * UpdateActuatorProperties, and the content is assigned afterwards, so every property stays
 * settable. HasInvalidFiles and GetInvalidFiles check the UnexpectedSize flags, while IsEmpty and
 * IsComplete judge whether anything was captured at all and whether the capture is usable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Snapshot
{
    public class SnapshotFile
    {
        public string ProjectName { get; set; }
        public string SerialNumber { get; set; }
        public string OrderNumber { get; set; }
        public string DeviceName { get; set; }
        public string DataDefinitionVersion { get; set; }

        public IReadOnlyList<DataObject> DataObjects { get; set; }
        public EventLogFile EventLogFile { get; set; }
        public IList<CharacteristicFile> SnapshotDataFiles { get; set; }
        public ushort DeviceType { get; set; }

        /// <summary>
        /// True as soon as the event log or any characteristic file reports UnexpectedSize; a null
        /// event log or a null list counts as valid.
        /// </summary>
        public bool HasInvalidFiles
        {
            get
            {
                if (EventLogFile?.UnexpectedSize == true)
                    return true;

                return SnapshotDataFiles != null && SnapshotDataFiles.Any(x => x.UnexpectedSize);
            }
        }

        /// <summary>
        /// Returns the files that HasInvalidFiles checks: the event log first, then the flagged
        /// characteristic files in list order, or an empty list when none is flagged.
        /// </summary>
        public IReadOnlyList<BinaryDeviceFile> GetInvalidFiles()
        {
            var invalidFiles = new List<BinaryDeviceFile>();

            if (EventLogFile?.UnexpectedSize == true)
                invalidFiles.Add(EventLogFile);

            if (SnapshotDataFiles?.Any(x => x.UnexpectedSize) == true)
                invalidFiles.AddRange(SnapshotDataFiles.Where(x => x.UnexpectedSize));

            return invalidFiles;
        }

        /// <summary>
        /// A DataObjects list that is set but empty still makes the snapshot non-empty, while an
        /// empty characteristic list counts the same as null.
        /// </summary>
        public bool IsEmpty()
        {
            return DataObjects == null && EventLogFile == null &&
                   (SnapshotDataFiles == null || !SnapshotDataFiles.Any());
        }

        /// <summary>
        /// Needs at least one data object and an event log whose IsFileIncomplete is known and
        /// false; a null IsFileIncomplete counts as incomplete. Characteristic files play no part
        /// here.
        /// </summary>
        public bool IsComplete()
        {
            return DataObjects != null && DataObjects.Any()
                                       && EventLogFile?.IsFileIncomplete != null
                                       && !EventLogFile.IsFileIncomplete.Value;
        }

        /// <summary>
        /// The identification is read first, so a null actuator throws before any content is
        /// assigned; the lists are stored by reference as passed.
        /// </summary>
        public static SnapshotFile Create(List<DataObject> dataObjects,
                                          EventLogFile eventLogFile,
                                          List<CharacteristicFile> characteristicFiles,
                                          SevenActuator actuator)
        {
            var file = CreateAndSetProperties(actuator);
            file.DataObjects = dataObjects;
            file.EventLogFile = eventLogFile;
            file.SnapshotDataFiles = characteristicFiles;
            return file;
        }

        /// <summary>
        /// Can be called again to refresh the identification. GetValueOrDefault throws when a
        /// string object has neither Value nor ValueDefault, which can leave earlier properties
        /// already overwritten.
        /// </summary>
        public void UpdateActuatorProperties(SevenActuator actuator)
        {
            if (actuator == null)
                throw new ArgumentNullException(nameof(actuator));

            var actuatorFacade = actuator.SevenDataDefinitionFacade;

            ProjectName = GetValueOrDefault(actuatorFacade.AnlagenKennZeichen);
            SerialNumber = GetValueOrDefault(actuatorFacade.SerialNumber);
            OrderNumber = GetValueOrDefault(actuatorFacade.SerialNumber);
            DeviceName = GetValueOrDefault(actuatorFacade.AnlagenKennZeichen);

            var deviceInfo = actuator.ActuatorInfo;
            DataDefinitionVersion = deviceInfo.DataDefinitionVersion;
            // A device type that maps to neither Sa nor Sqexc throws here, after the five string
            // properties are already set.
            DeviceType = GetProductType(deviceInfo.DeviceIdentType.MapToProductType());
        }

        public static SnapshotFile CreateAndSetProperties(SevenActuator actuator)
        {
            if (actuator == null)
                throw new ArgumentNullException(nameof(actuator));

            var file = new SnapshotFile();
            file.UpdateActuatorProperties(actuator);
            return file;
        }

        /// <summary>
        /// Prefers the current value over the default and trims surrounding whitespace, so " AB1 "
        /// becomes "AB1".
        /// </summary>
        private static string GetValueOrDefault(DataObjectRenlanix<DataObjectValueString> stringDataObject)
        {
            return (stringDataObject.Value.Value ?? stringDataObject.Value.ValueDefault).Trim();
        }

        /// <summary>
        /// Only Sa and Sqexc are accepted; each is returned as its own underlying enum number.
        /// </summary>
        private static ushort GetProductType(ProductType actuatorType)
        {
            switch (actuatorType)
            {
                case ProductType.Sa:
                    return (ushort)ProductType.Sa;
                case ProductType.Sqexc:
                    return (ushort)ProductType.Sqexc;
                default:
                    throw new ArgumentOutOfRangeException(nameof(actuatorType), actuatorType, null);
            }
        }
    }
}
