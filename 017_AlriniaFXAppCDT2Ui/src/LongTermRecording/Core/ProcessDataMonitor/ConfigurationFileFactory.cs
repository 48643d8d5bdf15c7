/*
 * Writes and loads process-data-monitor configurations, choosing the format from the file
 * extension. Create turns a list of identifiers into either an XML configuration (.pdmc) or a
 * binary LTR configuration built through the LTR action and config-file factories; chart layouts
 * are kept only in the XML form. Load reads .pdmc XML directly and parses .pdml semicolon logs
 * into data points grouped by identifier. It maps LTR actions from .ltr or .bin files to
 * identifiers, and converts .xml recorder files into object and chart entries. The data object
 * dictionary is used only by the .pdml and .xml paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor.OldSchema;

using MoreLinq;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
    /// <summary>
    /// Lists the data objects shown together in one chart. The .xml load builds one of these for
    /// each distinct ChartIndex.
    /// </summary>
    public class ChartConfiguration
    {
        public List<DataObjectConfiguration> DataObjects { get; set; }
    }

    public class ConfigurationFileFactory
    {
        /// <summary>
        /// Every entry of dataObjects becomes one configuration entry in list order. charts is
        /// stored as given, possibly null.
        /// </summary>
        public static void Create(string fileName, List<IdentifierSplit> dataObjects, List<ChartConfiguration> charts = null)
        {
            var configuration = new ProcessDataMonitorConfiguration
            {
                DataObjects = new List<DataObjectConfiguration>(),
                Charts = charts
            };

            foreach (IdentifierSplit dataObject in dataObjects)
            {
                var dataObjectConfiguration = new DataObjectConfiguration
                {
                    Identifier = dataObject.Identifier
                };
                configuration.DataObjects.Add(dataObjectConfiguration);
            }

            // Unlike Load, the extension is compared exactly, so an upper-case .PDMC falls to the
            // default case and throws.
            switch (Path.GetExtension(fileName))
            {
                case ".pdmc":
                    XmlHelper.SerializeObject(configuration, fileName);
                    break;
                case ".ltr":
                {
                    var dir = Path.GetDirectoryName(fileName);
                    // Path.GetDirectoryName returns null for a root path, which is rejected here.
                    var directory = dir ?? throw new InvalidOperationException("Directory null");
                    // The output names are fixed. The binary is written as DiagCfg.bin beside the
                    // given path, converted to DiagCfg.ltr, and then deleted. The given file name
                    // supplies only the directory.
                    var path = Path.Combine(directory, "DiagCfg.bin");
                    CreateConfigFile(path, dataObjects);

                    var asacii = Path.Combine(dir, "DiagCfg.ltr");
                    FileConverter.ConvertToAscii(path, asacii);
                    File.Delete(path);

                    break;
                }
                case ".bin":
                    CreateConfigFile(Path.GetDirectoryName(fileName), dataObjects);
                    break;
                default:
                    throw new InvalidOperationException("Invalid File Extension");
            }
        }

        private static void CreateConfigFile(string fileName, IEnumerable<IdentifierSplit> dataObjects)
        {
            // Creates one LTR action per identifier, in the same order, and writes them as one
            // configuration file to the given path.
            var actions = dataObjects.Select(LtrConfigFileActionFactory.CreateFromDataObject).ToList();
            var configFile = LtrConfigFileFactory.Create(actions);
            var writer = new LtrConfigFileWriter();
            writer.Write(configFile, fileName);
        }

        public static ProcessDataMonitorConfiguration Load(string fileName, Dictionary<string, DataObjectRenlanix> dataObjects, bool loadDataPoints = false)
        {
            // The extension is lower-cased first, so .LTR and .ltr load the same way.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".pdmc":
                    return XmlHelper.DeserializeObject<ProcessDataMonitorConfiguration>(fileName);
                case ".pdml":
                    return GetProcessDataMonitorLog(fileName, dataObjects);
                case ".ltr":
                {
                    // .ltr configurations are stored as ASCII and must be converted back to bytes
                    // before the binary reader can parse them.
                    var bytes = FileConverter.ConvertFromAscii(fileName);
                    var configFile = LtrConfigFileReader.Read(bytes);
                    return GetProcessDataMonitorConfiguration(configFile);
                }
                case ".bin":
                    return GetProcessDataMonitorConfiguration(LtrConfigFileReader.Read(fileName));
                case ".xml":
                    // Data points are attached only when loadDataPoints is true; dataObjects must
                    // then hold every identifier in the file.
                    return GetProcessDataMonitorConfiguration(fileName, dataObjects, loadDataPoints);
                default:
                    throw new InvalidOperationException("Invalid File Extension");
            }
        }

        /// <summary>
        /// Reads a semicolon-separated log whose first line is a header; each further line becomes
        /// one data point, collected into one entry per identifier. Lines whose identifier is
        /// missing from dataObjects are dropped and reported once in Errors. A malformed line
        /// throws and aborts the whole load.
        /// </summary>
        private static ProcessDataMonitorConfiguration GetProcessDataMonitorLog(string fileName, Dictionary<string, DataObjectRenlanix> dataObjects)
        {
            var logRecords = File.ReadLines(fileName).ToList();
            var processDataMonitorConfiguration = new ProcessDataMonitorConfiguration
            {
                DataObjects = new List<DataObjectConfiguration>()
            };

            // An empty file gives no data objects and leaves the order number, serial number and
            // errors unset.
            if (!logRecords.Any())
            {
                return processDataMonitorConfiguration;
            }

            logRecords = logRecords.Skip(1).ToList();
            var recordPoints = new List<RecordPoint>();
            var errors = new List<string>();

            foreach (string line in logRecords)
            {
                // For each line that does not throw, exactly one of point and error is set.
                var point = GetRecordPoint(line, dataObjects, out string error);
                if (point != null)
                {
                    recordPoints.Add(point);
                }

                if (error != null)
                {
                    errors.Add(error);
                }
            }

            // The same missing identifier usually appears on many lines, so only distinct messages
            // are kept.
            errors = errors.DistinctBy(x => x).ToList();

            var groupedRecordPoints = recordPoints.AsParallel().AsOrdered().GroupBy(s => s.Identifier).ToList();
            foreach (var groupedRecordPoint in groupedRecordPoints)
            {
                var dataObjectConfiguration = new DataObjectConfiguration
                {
                    Identifier = groupedRecordPoint.Key,
                    DataPoints = groupedRecordPoint.Select(s => s.DataPoint).ToList()
                };
                processDataMonitorConfiguration.DataObjects.Add(dataObjectConfiguration);
            }

            // A name with exactly four underscore-separated parts supplies the order and serial
            // number: A1_B2_x_y.pdml gives A1 and B2. Empty parts are not counted, so A1__B2_x_y
            // also matches. Any other name gives "-" for both.
            var split = Path.GetFileNameWithoutExtension(fileName)?.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (split is { Length: 4 })
            {
                processDataMonitorConfiguration.OrderNumber = split[0];
                processDataMonitorConfiguration.SerialNumber = split[1];
            }
            else
            {
                processDataMonitorConfiguration.OrderNumber = "-";
                processDataMonitorConfiguration.SerialNumber = "-";
            }

            processDataMonitorConfiguration.Errors = errors;
            return processDataMonitorConfiguration;
        }

        /// <summary>
        /// Field layouts by count after empty fields are removed: 4 =
        /// identifier;timestamp;value;status, and 5 = identifier;timestamp;ignored;value;valid. A
        /// count of 6 adds status, and 7 adds a hex detailed status. Missing valid and status
        /// fields default to True. Because empty fields are dropped, an empty value changes the
        /// count and so the layout used.
        /// </summary>
        private static RecordPoint GetRecordPoint(string line, Dictionary<string, DataObjectRenlanix> dataObjects, out string error)
        {
            var split = line.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // A line with fewer than two fields throws IndexOutOfRangeException here.
            string identifier = split[0];
            string timestamp = split[1];
            string value;
            string validValue = "True";
            string status = "True";
            string detailedStatus = null;
            if (split.Length == 4)
            {
                value = split[2];
                status = split[3];
            }
            else if (split.Length == 5)
            {
                value = split[3];
                validValue = split[4];
            }
            else if (split.Length == 6)
            {
                value = split[3];
                validValue = split[4];
                status = split[5];
            }
            else if (split.Length == 7)
            {
                value = split[3];
                validValue = split[4];
                status = split[5];
                detailedStatus = split[6];
            }
            else
            {
                throw new InvalidOperationException("Invalid Record length");
            }

            // Only the exact texts True and False are recognised; anything else, including lower
            // case, leaves the status null.
            bool? dataStatus = status switch
            {
                "True" => true,
                "False" => false,
                _ => null
            };

            // This check comes after the field count, so a badly sized line throws even when its
            // identifier is unknown. An unknown identifier skips timestamp parsing.
            if (!dataObjects.TryGetValue(identifier, out var dataObject))
            {
                error = "Error: DataObject " + identifier + " not found in loaded definitions.";
                return null;
            }

            // The timestamp must match yyyy-MM-dd HH:mm:ss.fff exactly, or a FormatException ends
            // the load. IsValidValue is true only for the exact text True.
            var dataPoint = new DataPoint(dataObject)
            {
                Timestamp = DateTime.ParseExact(timestamp, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                Status = dataStatus,
                ValueString = value,
                IsValidValue = validValue == "True"
            };

            if (detailedStatus != null)
            {
                // The 0x prefix is optional in any case: 0x1F and 1f both give 31. Text that is
                // not a hex byte, such as 1FF, leaves DetailedStatus unset without an error.
                if (detailedStatus.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    detailedStatus = detailedStatus.Substring(2);
                }

                if (byte.TryParse(detailedStatus, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var result))
                {
                    dataPoint.DetailedStatus = result;
                }
            }

            var recordPoint = new RecordPoint
            {
                Identifier = identifier,
                DataPoint = dataPoint
            };

            error = null;
            return recordPoint;
        }

        /// <summary>
        /// Converts a recorder XML data file. The order and serial number come from its
        /// commissioning and works numbers, each series becomes one data object entry, and series
        /// are grouped by ChartIndex into charts. With loadDataPoints set, X is taken as seconds
        /// after the file's creation time, and Y is unscaled for scaled objects.
        /// </summary>
        public static ProcessDataMonitorConfiguration GetProcessDataMonitorConfiguration(string fileName, Dictionary<string, DataObjectRenlanix> dataObjects, bool loadDataPoints = false)
        {
            var fileInfo = new FileInfo(fileName);
            var creationTime = fileInfo.CreationTime;

            var dataFile = XmlHelper.DeserializeObject<ProcDataMonitorDataFile>(fileName);
            var processDataMonitorConfiguration = new ProcessDataMonitorConfiguration
            {
                DataObjects = new List<DataObjectConfiguration>(),
                Charts = new List<ChartConfiguration>(),
                OrderNumber = dataFile.CommissioningNumber,
                SerialNumber = dataFile.WorksNumber
            };

            foreach (DataSerieType dataSeriesType in dataFile.DataSeries)
            {
                var split = new IdentifierSplit(dataSeriesType.ProcDataId);
                var dataObjectConfiguration = new DataObjectConfiguration
                {
                    Identifier = split.Identifier,
                };

                if (loadDataPoints && dataSeriesType.DataPoints != null && dataSeriesType.DataPoints.Any())
                {
                    // The indexer throws KeyNotFoundException when the series identifier is not in
                    // dataObjects.
                    DataObjectRenlanix dataObject = dataObjects[dataObjectConfiguration.Identifier];
                    var dataObjectValueNumeric = dataObject.ValueAbstract as DataObjectValueScaled;
                    var dataPoints = new List<DataPoint>();

                    foreach (DataPointType dataPointType in dataSeriesType.DataPoints)
                    {
                        double value = dataPointType.Y;
                        if (dataObjectValueNumeric != null)
                        {
                            // Raw Y is divided by the scale factor through decimal: Y 250 with
                            // factor 10 gives 25. INumericDataObjectHelper multiplies it back. A
                            // factor of 0 throws DivideByZeroException.
                            value = Convert.ToDouble(Convert.ToDecimal(dataPointType.Y) / dataObjectValueNumeric.ScaleFactor, CultureInfo.InvariantCulture);
                        }

                        var dataPoint = new DataPoint(dataObject)
                        {
                            Timestamp = creationTime.AddSeconds(dataPointType.X),
                            Status = true,
                            IsValidValue = true,
                            ValueString = value.ToString(CultureInfo.InvariantCulture)
                        };

                        // For pin-labelled points stored as 0, the value comes from a hex number
                        // in parentheses in the label, so "Open (0x1A)" gives 26. Only a part
                        // starting with lower-case 0x is used, and invalid hex makes uint.Parse
                        // throw.
                        if (dataPoint.ValueString == "0" && dataPointType.PinLabelSpecified && dataPointType.PinLabel && dataPointType.DataPointLabel.Contains("0x"))
                        {
                            string[] bitStateSplit = dataPointType.DataPointLabel.Split(new[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                            if (bitStateSplit.Any())
                            {
                                string hexValue = bitStateSplit.FirstOrDefault(s => s.StartsWith("0x"));
                                if (!string.IsNullOrEmpty(hexValue))
                                {
                                    dataPoint.ValueString = uint.Parse(hexValue.Substring(2), NumberStyles.HexNumber).ToString();
                                }
                            }
                        }

                        dataPoints.Add(dataPoint);
                    }

                    dataObjectConfiguration.DataPoints = dataPoints;
                }

                processDataMonitorConfiguration.DataObjects.Add(dataObjectConfiguration);
            }

            // GroupBy yields groups in order of first occurrence, so charts follow the first
            // series of each index. Chart entries hold identifiers only, without data points.
            IEnumerable<IGrouping<int, DataSerieType>> charts = dataFile.DataSeries.GroupBy(s => s.ChartIndex);
            foreach (IGrouping<int, DataSerieType> grouping in charts)
            {
                var chartConfiguration = new ChartConfiguration
                {
                    DataObjects = new List<DataObjectConfiguration>()
                };
                foreach (DataSerieType doubleDataSerie in grouping)
                {
                    var split = new IdentifierSplit(doubleDataSerie.ProcDataId);
                    chartConfiguration.DataObjects.Add(new DataObjectConfiguration
                    {
                        Identifier = split.Identifier
                    });
                }

                processDataMonitorConfiguration.Charts.Add(chartConfiguration);
            }

            return processDataMonitorConfiguration;
        }

        /// <summary>
        /// Action types 1, 2 and 3 map to command, parameter and status objects; any other type
        /// throws. No charts, order number or serial number are set on this path.
        /// </summary>
        private static ProcessDataMonitorConfiguration GetProcessDataMonitorConfiguration(LtrConfigFile configFile)
        {
            var processDataMonitorConfiguration = new ProcessDataMonitorConfiguration
            {
                DataObjects = new List<DataObjectConfiguration>()
            };

            foreach (LtrConfigFileAction action in configFile.Actions)
            {
                var split = new IdentifierSplit
                {
                    DataObjectId = action.DoId
                };
                switch (action.DoType)
                {
                    case 1:
                        split.DataObjectType = DataObjectType.Command;
                        break;
                    case 2:
                        split.DataObjectType = DataObjectType.Parameter;
                        break;
                    case 3:
                        split.DataObjectType = DataObjectType.Status;
                        break;
                    default:
                        throw new InvalidOperationException("Invalid DataObjectType");
                }

                var dataObjectConfiguration = new DataObjectConfiguration
                {
                    Identifier = split.Identifier
                };
                processDataMonitorConfiguration.DataObjects.Add(dataObjectConfiguration);
            }

            return processDataMonitorConfiguration;
        }
    }
}
