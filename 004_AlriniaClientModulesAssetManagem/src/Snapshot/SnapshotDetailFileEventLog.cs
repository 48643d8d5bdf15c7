/*
 * Represents an event log file taken from a snapshot and loads its contents only when first
 * needed. EventLogFile is parsed from FileName on first access, and EventLog is built from that
 * file together with the product type, variant and device generation. ConvertToCSVAsync walks each
 * file region and its events, writes one semicolon-separated row per event, and logs any exception
 * before returning false.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot
{
    public class SnapshotDetailFileEventLog : SnapshotDetailFile
    {
        private DataDefinitionServiceRenlanix _dataDefinitionService;

        private EventLogFile _eventLogFile;
        public EventLogFile EventLogFile
        {
            // Parsed on first read and cached, so later reads return the same instance without
            // touching the file again.
            get { return _eventLogFile ?? (_eventLogFile = EventLogFileFactory.Create(FileName)); }
        }

        private EventLog.EventLog _eventLog;
        public EventLog.EventLog EventLog
        {
            // Blocks on the asynchronous factory with .Result; the first read also forces
            // EventLogFile to be parsed.
            get { return _eventLog ?? (_eventLog = EventLogFactory.Create(ProductType, Variant, DeviceIdentType.GetGeneration(), null, EventLogFile).Result); }
        }


        public SnapshotDetailFileEventLog(string fileName, string serialNumber, string orderNumber, ProductType productType, int? variant, 
            DeviceIdentType deviceIdentType, bool isValid) : base(fileName, ControlFileType.EventLogFile, serialNumber, orderNumber, productType, variant, deviceIdentType, isValid)
        {
        }

        /// <summary>
        /// Writes "&lt;serialNumber&gt;_EventLog.csv" in UTF-8 into the given folder, overwriting
        /// any existing file.
        /// </summary>
        public async override Task<bool> ConvertToCSVAsync(string path, string serialNumber)
        {
            Directory.CreateDirectory(path);
            path = Path.Combine(path,serialNumber + "_EventLog.csv");

            try
            {
                using (StreamWriter stream = new StreamWriter(path, false, Encoding.UTF8))
                {
                    // The header lists eight parameter columns, but each row gets one column per
                    // entry in that event's Parameter collection.
                    await stream.WriteLineAsync("TIMESTAMP;REGION_READONLY;REGION_FULL;CLASS_ID;CODE_ID;PARAM_1;PARAM_2;PARAM_3;PARAM_4;PARAM_5;PARAM_6;PARAM_7;PARAM_8");

                    // Reading the property here, inside the try block, means a failure to parse
                    // the file is logged and reported as false.
                    var eventLogFile = EventLogFile;
                    foreach (FileRegion fileRegion in eventLogFile.FileRegions)
                    {
                        foreach (EventLogEvent eventLogEvent in fileRegion.Events)
                        {
                            // Format "s" gives a sortable yyyy-MM-ddTHH:mm:ss form, independent of
                            // culture.
                            await stream.WriteAsync(eventLogEvent.TimeStamp.ToString("s"));
                            await stream.WriteAsync(";");
                            // The region's read-only and full flags are repeated on every event
                            // row of that region, as 1 or 0.
                            await stream.WriteAsync(fileRegion.IsReadOnly ? "1" : "0");
                            await stream.WriteAsync(";");
                            await stream.WriteAsync(fileRegion.IsFull ? "1" : "0");
                            await stream.WriteAsync(";");
                            await stream.WriteAsync(eventLogEvent.EvtClassId.ToString());
                            await stream.WriteAsync(";");
                            await stream.WriteAsync(eventLogEvent.EvtCodeId.ToString());

                            foreach (ushort param in eventLogEvent.Parameter)
                            {
                                await stream.WriteAsync(";");
                                await stream.WriteAsync(param.ToString());
                            }
                            await stream.WriteLineAsync();
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }

            return true;
        }


    }
}
