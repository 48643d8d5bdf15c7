/*
 * Carries one recorded chart series of time/value points, together with its test number,
 * modulating behaviour and Kp, Ti and Td strings, and converts it to and from an XML-shaped twin.
 * A live recording is built with the parameter constructor. CreateSerializable then turns each
 * point into a string pair, and the twin builds a default file name. Reading back goes through the
 * constructor that takes the twin, which parses the strings into points again and marks the bundle
 * as coming from a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Models
{
    public class DataSeriesBundle
    {
        /// <summary>
        /// Stays false only for the parameterless constructor, which leaves every other property
        /// unset.
        /// </summary>
        private readonly bool _initialized;
        public uint TestNumber { get; }
        public string ModulatingBehaviour { get; }
        public string Kp { get; }
        public string Ti { get; }
        public string Td { get; }

        public XyDataSeries<TimeSpan, double> DataSeries { get; }

        public string DisplayName
        {
            get
            {
                // An empty bundle has no test data to show, so a dash stands in.
                if (!_initialized)
                {
                    return "-";
                }

                // Example: test 3, "Step", Kp "1.5", Ti "2", Td "0" gives "Test #3 | Step | Kp 1.5
                // | Ti 2 | Td 0".
                return $"Test #{TestNumber} | {ModulatingBehaviour} | Kp {Kp} | Ti {Ti} | Td {Td}";
            }
        }

        public DateTime? RecordTimestamp { get; }
        /// <summary>
        /// Null only on a parameterless instance; true after loading from the twin, false for a
        /// live recording.
        /// </summary>
        public bool? IsFromFile { get; set; }

        public DataSeriesBundle()
        {
        }

        public DataSeriesBundle(DataSeriesBundleSerializable dataSeriesBundleSerializable)
        {
            // Point order follows the stored list. Times use TimeSpan.Parse and values use
            // invariant culture, matching the formats written by CreateSerializable. A malformed
            // string throws FormatException.
            var dataSeries = new XyDataSeries<TimeSpan, double>(
                dataSeriesBundleSerializable.DataSeries.Select(x => TimeSpan.Parse(x.Key)).ToArray(),
                dataSeriesBundleSerializable.DataSeries.Select(x => double.Parse(x.Value, CultureInfo.InvariantCulture)).ToArray());

            TestNumber = dataSeriesBundleSerializable.TestNumber;
            ModulatingBehaviour = dataSeriesBundleSerializable.ModulatingBehaviour;
            Kp = dataSeriesBundleSerializable.Kp;
            Ti = dataSeriesBundleSerializable.Ti;
            Td = dataSeriesBundleSerializable.Td;
            DataSeries = dataSeries;
            RecordTimestamp = dataSeriesBundleSerializable.RecordTimestamp;
            IsFromFile = true;
            _initialized = true;
        }

        public DataSeriesBundle(
            uint testNumber,
            string modulatingBehaviour,
            string kp,
            string ti,
            string td,
            XyDataSeries<TimeSpan, double> dataSeries,
            DateTime? recordTimestamp)
        {
            TestNumber = testNumber;
            ModulatingBehaviour = modulatingBehaviour;
            Kp = kp;
            Ti = ti;
            Td = td;
            DataSeries = dataSeries;
            RecordTimestamp = recordTimestamp;
            IsFromFile = false;
            _initialized = true;
        }

        public DataSeriesBundleSerializable CreateSerializable()
        {
            var dataSeries = new List<SerializableKeyValuePair<string, string>>();
            // Pairs XValues[i] with YValues[i], so both lists are expected to be the same length.
            for (var i = 0; i < DataSeries.XValues.Count; i++)
            {
                // Example: 90.5 s and 0.25 become "00:01:30.5000000" and "0.25" in any culture.
                dataSeries.Add(new SerializableKeyValuePair<string, string>(DataSeries.XValues[i].ToString("c"),
                    DataSeries.YValues[i].ToString(CultureInfo.InvariantCulture)));
            }

            // A missing timestamp becomes the current local time, so the twin and its file name
            // always carry one.
            return new DataSeriesBundleSerializable(
                TestNumber,
                ModulatingBehaviour,
                Kp,
                Ti,
                Td,
                dataSeries,
                RecordTimestamp ?? DateTime.Now);
        }
    }

    /// <summary>
    /// Scalars are written as XML attributes, and each point as a repeated DataValue element.
    /// </summary>
    [XmlRoot(ElementName = "DataSeriesBundleSerializable")]
    public class DataSeriesBundleSerializable
    {
        public const string EXTENSION = ".pca";

        [XmlAttribute("TestNumber")] public uint TestNumber { get; set; }

        [XmlAttribute("ModulatingBehaviour")] public string ModulatingBehaviour { get; set; }

        [XmlAttribute("Kp")] public string Kp { get; set; }

        [XmlAttribute("Ti")] public string Ti { get; set; }

        [XmlAttribute("Td")] public string Td { get; set; }

        [XmlElement("DataValue")] public List<SerializableKeyValuePair<string, string>> DataSeries { get; set; }

        [XmlAttribute("RecordTimestamp")] public DateTime RecordTimestamp { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before
        /// filling its properties.
        /// </summary>
        public DataSeriesBundleSerializable()
        {
        }

        public DataSeriesBundleSerializable(
            uint testNumber,
            string modulatingBehaviour,
            string kp,
            string ti,
            string td,
            List<SerializableKeyValuePair<string, string>> dataSeries,
            DateTime recordTimestamp)
        {
            TestNumber = testNumber;
            ModulatingBehaviour = modulatingBehaviour;
            Kp = kp;
            Ti = ti;
            Td = td;
            DataSeries = dataSeries;
            RecordTimestamp = recordTimestamp;
        }

        /// <summary>
        /// Joins the timestamp, test number and parameters with underscores and appends EXTENSION.
        /// RemoveInvalidChars then runs over the whole name, so characters in Kp, Ti, Td or the
        /// behaviour text cannot break it.
        /// </summary>
        public string CreateDefaultFileName()
        {
            return
                $"{RecordTimestamp.ToDirectoryString()}_{TestNumber}_{ModulatingBehaviour}_Kp{Kp}_Ti{Ti}_Td{Td}{EXTENSION}".RemoveInvalidChars();
        }
    }
}
