/*
 * Gathers one device snapshot: identification strings read from an actuator's data definition
 * facade, plus the captured data objects, an optional event log file and characteristic files.
 * Create builds an instance through CreateAndSetProperties and then attaches the captured content.
 * HasInvalidFiles and GetInvalidFiles report binary files flagged with UnexpectedSize. IsEmpty and
 * IsComplete let callers decide whether the snapshot is worth keeping, and
 * SnapshotFileWriter.WriteAsync refuses any snapshot for which IsEmpty is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Snapshot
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

        public IReadOnlyList<CharacteristicFile> CharacteristicFiles { get; set; }

        public ushort DeviceType { get; set; }

        /// <summary>
        /// The "== true" comparisons make a null event log or a null characteristic list count as
        /// valid rather than throwing.
        /// </summary>
        public bool HasInvalidFiles => EventLogFile?.UnexpectedSize == true ||
                                       CharacteristicFiles?.Any(x => x.UnexpectedSize) == true;

        /// <summary>
        /// Lists the event log first, then the flagged characteristic files in their list order;
        /// returns an empty list when nothing is flagged.
        /// </summary>
        public IReadOnlyList<BinaryDeviceFile> GetInvalidFiles()
        {
            var invalidFiles = new List<BinaryDeviceFile>();

            if (EventLogFile?.UnexpectedSize == true)
            {
                invalidFiles.Add(EventLogFile);
            }

            if (CharacteristicFiles?.Any(x => x.UnexpectedSize) == true)
            {
                invalidFiles.AddRange(
                    CharacteristicFiles.Where(x => x.UnexpectedSize));
            }
            return invalidFiles;
        }

        /// <summary>
        /// An empty characteristic list counts as absent, but a non-null DataObjects list counts as
        /// content even when it holds no items.
        /// </summary>
        public bool IsEmpty()
        {
            return DataObjects == null
                   && EventLogFile == null
                   && (CharacteristicFiles == null || !CharacteristicFiles.Any());
        }

        /// <summary>
        /// Requires at least one data object and an event log whose IsFileIncomplete is explicitly
        /// false; a null flag counts as incomplete, and characteristic files are not considered.
        /// </summary>
        public bool IsComplete()
        {
            var dataCompleted = DataObjects != null &&
                                DataObjects.Any();
            var eventLogCompleted = EventLogFile != null &&
                                    EventLogFile.IsFileIncomplete.HasValue &&
                                    !EventLogFile.IsFileIncomplete.Value;
            return dataCompleted && eventLogCompleted;
        }

        /// <summary>
        /// The actuator is checked inside CreateAndSetProperties, so a null actuator throws before
        /// any content is attached.
        /// </summary>
        public static SnapshotFile Create(List<DataObject> dataObjects,
                                          EventLogFile eventLogFile,
                                          List<CharacteristicFile> characteristicFiles,
                                          AlriniaActuatorBase actuator)
        {
            var ioTestPage = CreateAndSetProperties(actuator);
            ioTestPage.DataObjects = dataObjects;
            ioTestPage.EventLogFile = eventLogFile;
            ioTestPage.CharacteristicFiles = characteristicFiles;
            return ioTestPage;
        }

        /// <summary>
        /// The four strings and DataDefinitionVersion are assigned before DeviceType, so if
        /// GetProductType throws, those fields already hold the new actuator's values while
        /// DeviceType keeps its old value.
        /// </summary>
        public void UpdateActuatorProperties(AlriniaActuatorBase actuator)
        {
            if (actuator == null)
            {
                throw new ArgumentNullException(nameof(actuator));
            }

            RenlanixDataDefinitionFacade dataDefinitionFacade = actuator.DataDefinitionFacade;

            ProjectName = GetValueOrDefault(dataDefinitionFacade.ProjectNamePrm);
            SerialNumber = GetValueOrDefault(dataDefinitionFacade.ControlSerialNumberRenlanixPrm);
            OrderNumber = GetValueOrDefault(dataDefinitionFacade.ControlOrderNumberRenlanixPrm);
            DeviceName = GetValueOrDefault(dataDefinitionFacade.DeviceNamePrm);

            var actuatorInfo = actuator.ActuatorInfo;
            DataDefinitionVersion = actuatorInfo.DataDefinitionVersion;
            var actuatorType = actuatorInfo.DeviceIdentType.MapToProductType();
            DeviceType = GetProductType(actuatorType);
        }

        public static SnapshotFile CreateAndSetProperties(AlriniaActuatorBase actuator)
        {
            if (actuator == null)
            {
                throw new ArgumentNullException(nameof(actuator));
            }

            var snapshotFile = new SnapshotFile();
            snapshotFile.UpdateActuatorProperties(actuator);
            return snapshotFile;
        }

        /// <summary>
        /// Uses the current value and falls back to the default only when the current value is
        /// null, then trims surrounding whitespace, so " ABC " becomes "ABC".
        /// </summary>
        private static string GetValueOrDefault(DataObjectRenlanix<DataObjectValueString> stringDataObject)
        {
            return (stringDataObject.Value.Value ?? stringDataObject.Value.ValueDefault).Trim();
        }

        /// <summary>
        /// Casts each of the five listed product types to its ushort value; any other ProductType
        /// value throws ArgumentOutOfRangeException, so a new product type needs its own case here.
        /// </summary>
        private static ushort GetProductType(ProductType actuatorType)
        {
            switch (actuatorType)
            {
                case ProductType.Actuator:
                    return (ushort)ProductType.Actuator;
                case ProductType.IO:
                    return (ushort)ProductType.IO;
                case ProductType.MobileActuator:
                    return (ushort)ProductType.MobileActuator;
                case ProductType.Bus:
                    return (ushort)ProductType.Bus;
                case ProductType.MotionControl:
                    return (ushort)ProductType.MotionControl;

                default:
                    throw new ArgumentOutOfRangeException(nameof(actuatorType), actuatorType, null);
            }
        }
    }
}
