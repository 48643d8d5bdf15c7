using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Models;
using DevExpress.Mvvm.Native;

namespace Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Services
{
    /// <summary>
    /// Service for reading CSV file containing TPP data
    /// </summary>
    public class TorquePivotPointsService
    {
        /// <summary>
        /// Marker cells in the embedded CSV; a line is matched by Contains, so a keyword anywhere
        /// in the line counts.
        /// </summary>
        private const string END_KEYWORD = "$END$";
        private const string ACTTYPE_KEYWORD = "$ACTUATOR_TYPE$";
        private const string FRAMESIZE_KEYWORD = "$FRAMESIZE$";
        private const string VARIANT_KEYWORD = "$VARIANT$";
        private const string INFO_DE_KEYWORD = "$INFO_DE$";
        private const string INFO_EN_KEYWORD = "$INFO_EN$";

        private List<CSVModel>? _tppModels;
        private string? _infoTextDE;
        private string? _infoTextEN;

        /// <summary>
        /// Collection of <see cref="CSVModel"/> created during runtime (could be used to check from outer)
        /// </summary>
        public List<CSVModel> TPPModels
        {
            get
            {
                // Parsed once on first access and cached; later calls reuse the same list.
                return _tppModels ??= GetTPPModels();
            }
        }

        /// <summary>
        /// German bulletpoints
        /// </summary>
        public string InfoTextDE
        {
            get
            {
                // Loaded lazily from the embedded resource and cached after the first read.
                return _infoTextDE ??= GetText($"InfoDE.txt");
            }
        }

        /// <summary>
        /// English bulletpoints
        /// </summary>
        public string InfoTextEN
        {
            get
            {
                return _infoTextEN ??= GetText($"InfoEN.txt");
            }
        }

        /// <summary>
        /// Gets the text from a script ressource.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException"></exception>
        private string GetText(string fileName)
        {
            var assembly = typeof(TorquePivotPointsService).GetTypeInfo().Assembly;

            // find file
            var rs = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(fileName));
            var stream = assembly.GetManifestResourceStream(rs);
            // A missing resource leaves rs null; the exception message then carries an empty name.
            if (stream == null)
            {
                throw new ArgumentException($"{rs} resource not found");
            }

            using (stream)
            {
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Gets a list ob models with unscaled values for TPP-Modbus TPP-HART and TPP-Profibus.
        /// </summary>
        /// <returns>All unscaled values</returns>
        /// <exception cref="System.ArgumentException">CSV Ressource not found.</exception>
        private List<CSVModel> GetTPPModels()
        {
            var assembly = typeof(TorquePivotPointsService).GetTypeInfo().Assembly;

            //find file
            var rs = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith("TorquePivotPoints.csv"));
            var stream = assembly.GetManifestResourceStream(rs);
            if (stream == null)
            {
                throw new ArgumentException($"{rs} resource not found");
            }

            // Value rows are ignored until the actuator type header line has been seen.
            var fillActuatorTyps = false;
            List<CSVModel>? tppModels = null;

            using (stream)
            {
                using (var reader = new StreamReader(stream))
                {
                    int startColumnIdx = 0;
                    while (!reader.EndOfStream)
                    {
                        var line = reader.ReadLine();
                        if (line == null)
                        {
                            continue;
                        }

                        // Reading stops at the end marker; lines after it are never parsed.
                        if (line.Contains(END_KEYWORD))
                        {
                            break;
                        }

                        var columns = line.Split(';');
                        // The header line defines one model per non-empty column right of the
                        // keyword; a second header line replaces all earlier models.
                        if (line.Contains(ACTTYPE_KEYWORD))
                        {
                            tppModels = CreateModels(columns, out startColumnIdx);
                            fillActuatorTyps = true;
                            continue;
                        }

                        // Rows whose key cell is empty are skipped; the key cell sits in the same
                        // column as the header keyword.
                        if (fillActuatorTyps && !string.IsNullOrEmpty(columns[startColumnIdx]))
                        {
                            if (line.Contains(FRAMESIZE_KEYWORD))
                            {
                                FillValues(columns, startColumnIdx, tppModels, (model, key, val) =>
                                {
                                    model.FrameSize = val;
                                });
                            }
                            else if (line.Contains(VARIANT_KEYWORD))
                            {
                                FillValues(columns, startColumnIdx, tppModels, (model, key, val) =>
                                {
                                    model.Variant = val;
                                });
                            }
                            else
                            {
                                // Any other keyed row adds one id/value pair to each model that
                                // has a value in its column, e.g. key "X" with cells "5;;7" adds
                                // X=5 to the first model and X=7 to the third.
                                FillValues(columns, startColumnIdx, tppModels, (model, key, val) =>
                                {
                                    model.CSVIdValuePairs.Add(new CSVIdValuePair(key, val));
                                });
                            }

                        }
                    }
                }
            }

            // Null when the resource has no actuator type header line.
            return tppModels;
        }

        /// <summary>
        /// Initiates the TPP-Value-Models which contain unscaled values
        /// </summary>
        /// <param name="columns">The columns.</param>
        /// <param name="startColumnIdx">Start index of the column.</param>
        /// <returns>List of the <see cref="CSVModel"/></returns>
        private List<CSVModel> CreateModels(string[] columns, out int startColumnIdx)
        {
            // Returns -1 when the keyword is absent, so models then start from column 0.
            startColumnIdx = columns.IndexOf(x => x.Contains(ACTTYPE_KEYWORD));
            var tppModels = new List<CSVModel>();

            for (int i = startColumnIdx + 1; i < columns.Length; i++)
            {
                if (string.IsNullOrEmpty(columns[i]))
                {
                    continue;
                }
                // The model remembers its source column so later rows can find it by index.
                tppModels.Add(new CSVModel(i)
                {
                    ActuatorType = columns[i].Trim()
                });
            }

            return tppModels;
        }

        /// <summary>
        /// Fills the values of the various TPPValueModels with <see cref="CSVIdValuePair"/>.
        /// </summary>
        /// <param name="columns">The columns.</param>
        /// <param name="startColumnIdx">Start index of the column.</param>
        /// <param name="tppModels">The TPP-Value models.</param>
        /// <param name="action">Action which will execute TPPValueModel specific fill method.</param>
        private void FillValues(IReadOnlyList<string> columns, int startColumnIdx, IReadOnlyList<CSVModel> tppModels, Action<CSVModel, string, string> action)
        {
            // The key sits in the keyword column; the values in the columns to its right.
            var specificId = columns[startColumnIdx];
            for (int i = startColumnIdx + 1; i < columns.Count; i++)
            {
                if (!string.IsNullOrEmpty(columns[i]))
                {
                    // fill the TPPValueMode which is specified with index i
                    action.Invoke(tppModels.FirstOrDefault(x => x.ColumnIndex == i), specificId, columns[i].Trim());
                }
            }
        }

    }
}
