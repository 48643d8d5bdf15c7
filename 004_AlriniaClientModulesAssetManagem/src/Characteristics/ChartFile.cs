/*
 * Reads a chart file that begins with a header and is followed by fixed-size values, and turns
 * those values into chart points. Subclasses supply the value width, the raw decoding and any
 * extra Y-axis units. ReadValues must run first: it checks the file length, decodes the values and
 * fills ValuesAsSortedDouble. For time-axis files, that step also rotates the ring buffer into
 * time order. The chart helpers then place each value on the X axis, either by stepping from the
 * header's start value or by counting back in time from the save time, and scale it by the chosen
 * unit's factor and offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    // ReSharper disable once InconsistentNaming
    public abstract class ChartFile
    {
        #region Fields

        /// <summary>
        /// Has factor 1 and offset 0, so values read in the file's own Y-axis unit come back
        /// unchanged.
        /// </summary>
        private readonly UnitCalculation _mainUnitCalc;

        #endregion

        #region Properties

        public ChartFileHeader Header { get; }

        public virtual string Setting1LabelTxtId => "";

        public virtual string Setting2LabelTxtId => "";

        public virtual string Setting3LabelTxtId => "";

        public virtual string Setting4LabelTxtId => "";

        /// <summary>
        ///     XAxis Title TextId
        /// </summary>
        public virtual string AxisTitleTxtId_X => "";

        /// <summary>
        ///     YAxis Title TextId
        /// </summary>
        public virtual string AxisTitleTxtId_Y => "";

        /// <summary>
        ///     Wert, der in der Chart-Datei einen Break markiert
        /// </summary>
        public virtual int? BreakValue => null;

        /// <summary>
        ///     Wert, der in der Chart-Datei einen Empty markiert
        /// </summary>
        public virtual int? EmptyValue
            => null;

        /// <summary>
        ///     Werte in der Chart-Datei, mit korrektem Break, falls Break markiert
        /// </summary>
        public List<double> ValuesAsSortedDouble { get; private set; }

        /// <summary>
        ///     Versions-Check
        /// </summary>
        protected bool RuntimeVersionValid
        {
            // Passes for firmware 5.5 or later: 5.4 fails, while 5.5 and 5.10 both pass.
            get
            {
                var minVersion = new Version(5, 5);
                return Header?.FirmwareVersion >= minVersion;
            }
        }

        /// <summary>
        ///     TextId zum SubTyp
        /// </summary>
        public string SubTypeTextId
        {
            get
            {
                if (Header == null)
                {
                    throw new ArgumentNullException();
                }

                string textId;
                // If the file number has no entry, textId stays null and null is returned; the
                // dictionary starts empty and only gets entries that subclasses add.
                SubTypesDictionary.TryGetValue(Header.FileNumber, out textId);
                return textId;
            }
        }

        protected Dictionary<ushort, string> SubTypesDictionary { get; }

        /// <summary>
        ///     Anzahl Byte je Wert in diesem FileType (nicht im FileHeader!)
        /// </summary>
        protected abstract int BytesPerValue { get; }

        #endregion

        #region Konstructor

        protected ChartFile(ChartFileHeader header)
        {
            Header = header;
            SubTypesDictionary = new Dictionary<ushort, string>();

            // The Y-axis unit comes from the header's file type, so Header is dereferenced here
            // already.
            _mainUnitCalc = new UnitCalculation(Header.FileType.GetYAxisUnit(), 1, 0);
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Startet das auslesen des Datei-Inhaltes.
        ///     Falls die gelesene Datei nicht passt wird eine Exception geworfen
        /// </summary>
        public void ReadValues()
        {
            if (Header == null)
            {
                throw new ArgumentNullException();
            }

            using (var fileStream = new FileStream(Header.FileName, FileMode.Open, FileAccess.Read))
            {
                //Check file length
                var fileRealLength = Header.NumberOfValues*Header.BytePerValue + Header.SizeInByte;
                // The file must hold exactly the header plus all values, for example 100 values of
                // 2 bytes after a 64-byte header make 264 bytes; any other length is rejected
                // before anything is read.
                if (fileStream.Length != fileRealLength)
                {
                    throw new InvalidDataException("Invalid format");
                }

                // check header value
                if (Header.BytePerValue != BytesPerValue)
                {
                    throw new InvalidDataException("Invalid format");
                }

                // Skips the header so that ReadValuesImpl starts at the first value.
                fileStream.Position = Header.SizeInByte;
                // read value
                ReadValuesImpl(fileStream);
                // This must follow ReadValuesImpl, because GetValuesAsDoubles works on whatever
                // the subclass decoded.
                ValuesAsSortedDouble = GetValuesAsSortedDoubles();
            }
        }

        public List<double> GetValuesInUnit(AxisUnit axisUnit)
        {
            var validUnits = GetValidAxisUnitsY();
            // Only the units listed by GetValidAxisUnitsY can be used; by default that is just the
            // file's own unit.
            var unitCalc = validUnits.FirstOrDefault(x => x.AxisUnit == axisUnit);

            if (unitCalc == null)
            {
                throw new Exception($"AxisUnit {axisUnit} not valid!");
            }

            return ValuesAsSortedDouble.Select(val =>
                                               {
                                                   if (EmptyValue != null)
                                                   {
                                                       // The value is truncated before the comparison, so
                                                       // with EmptyValue 7 a value of 7.9 also becomes NaN;
                                                       // break markers are not filtered here and are scaled
                                                       // like ordinary values.
                                                       if ((int) val == EmptyValue.Value)
                                                       {
                                                           return double.NaN;
                                                       }
                                                   }
                                                   //normalize
                                                   return val*unitCalc.Factor + unitCalc.Offset;
                                               }).ToList();
        }

        protected List<ChartValueDouble> GetChartValueDoubles(UnitCalculation unitCalculation)
        {
            var chartValues = new List<ChartValueDouble>();

            double start = Header.StartingValueXAxis;

            double stepping = Header.SteppingXAxis;

            // Histogram points are shifted by half a step so each one sits in the middle of its
            // bin, for example start 0 and step 10 give 5, 15, 25.
            if (Header.FileType.GetDiagramType() == DiagramType.Histogram)
            {
                start += (stepping/2);
            }

            var values = GetValuesInUnit(unitCalculation.AxisUnit);

            foreach (var val in values)
            {
                chartValues.Add(new ChartValueDouble(start, val, false, false));

                start += stepping;
            }

            return chartValues;
        }

        protected List<ChartValueDateTime> GetChartValueDateTimes(UnitCalculation unitCalculation)
        {
            var chartValues = new List<ChartValueDateTime>();

            // The first point lies count steps before SaveTime, so the last one lands one step
            // before it; for 3 values at 60-second stepping they fall at SaveTime minus 180, 120
            // and 60 seconds.
            var startTime = Header.SaveTime - GetTimeSpan(ValuesAsSortedDouble.Count);
            var stepping = GetTimeSpan(1);

            for (int i = 0; i < ValuesAsSortedDouble.Count; i++)
            {
                var dblVal = ValuesAsSortedDouble[i];
                ChartValueDateTime chartValueDateTime;

                // When BreakValue or EmptyValue is null the comparison is false; break is tested
                // first, so a value matching both markers counts as a break.
                if(BreakValue == (int)dblVal)
                {
                    chartValueDateTime = new ChartValueDateTime(startTime, null, true, false);
                }
                else if(EmptyValue == (int)dblVal)
                {
                    chartValueDateTime = new ChartValueDateTime(startTime, null, false, true);
                }
                else
                {
                    var convert = dblVal * unitCalculation.Factor + unitCalculation.Offset;
                    chartValueDateTime = new ChartValueDateTime(startTime, convert, false, false);
                }

                chartValues.Add(chartValueDateTime);
                startTime = startTime.Add(stepping);
            }

            return chartValues;
        }

        public bool IsBreakVal(int index)
        {
            // Returns false whenever BreakValue is null; the value is truncated before the
            // comparison.
            return (long)ValuesAsSortedDouble[index] == BreakValue;
        }

        /// <summary>
        /// Subclasses override this to offer more units; GetValuesInUnit and the chart helpers
        /// accept only what this returns.
        /// </summary>
        public virtual List<UnitCalculation> GetValidAxisUnitsY()
        {
            return new List<UnitCalculation>
            {
                _mainUnitCalc
            };
        }

        private TimeSpan GetTimeSpan(int steppingCount)
        {
            if (Header.FileType.GetXAxisUnit() == AxisUnit.Seconds)
            {
                // SteppingXAxis is truncated to whole units, so a stepping of 10 over 3 steps
                // gives 30 seconds.
                return new TimeSpan(0, 0, (int)Header.SteppingXAxis * steppingCount);
            }

            if (Header.FileType.GetXAxisUnit() == AxisUnit.Minutes)
            {
                return new TimeSpan(0, (int)Header.SteppingXAxis * steppingCount, 0);
            }

            // Any X-axis unit other than seconds or minutes gives a zero span, which puts every
            // time point at SaveTime.
            return TimeSpan.Zero;
        }

        private List<double> GetValuesAsSortedDoubles()
        {
            var values = GetValuesAsDoubles();

            // Values on a non-time X axis are returned in file order without any reordering.
            if(!Header.FileType.IsXAxisTimeAxis())
            {
                return values;
            }

            var doublesArray = new double[values.Count];
            // Setting1 marks the ring position, and a Setting2 above zero means the ring has
            // wrapped.
            int readPointerIndex = (int) Header.Setting1;

            // A write pointer of 0 in a ring that has not wrapped gives an empty list.
            if(0 >= readPointerIndex && 0 >= Header.Setting2)
            {
                return new List<double>();
            }

            else if (0 < Header.Setting2)
            {
                // A position outside the list is treated as 0, so the values keep their file
                // order.
                if (readPointerIndex < 0 || readPointerIndex >= values.Count)
                {
                    readPointerIndex = 0;
                }

                // With 5 values and position 2 the result is v2, v3, v4, v0, v1, oldest first.
                values.CopyTo(readPointerIndex, doublesArray, 0, values.Count - readPointerIndex);
                values.CopyTo(0, doublesArray, values.Count - readPointerIndex, readPointerIndex);
            }
            else
            {
                // When the ring has not wrapped, only the first Setting1 values are valid, so the
                // list is cut to that length.
                doublesArray = new double[readPointerIndex];
                values.CopyTo(0, doublesArray, 0, readPointerIndex);

            }

            return new List<double>(doublesArray);
        }

        /// <summary>
        ///     Liefert die Chart-Werte als Double-Liste (noch ohne Korrekturen)
        /// </summary>
        /// <returns></returns>
        protected abstract List<double> GetValuesAsDoubles();

        /// <summary>
        ///     Enthaelt die Funktionalitaet des lesen und umwandeln des Datei-Inhaltes
        /// </summary>
        /// <param name="fileStream">Datei-Stream</param>
        protected abstract void ReadValuesImpl(Stream fileStream);

        #endregion
    }
}
