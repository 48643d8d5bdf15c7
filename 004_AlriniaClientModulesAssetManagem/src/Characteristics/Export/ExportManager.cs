using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Export
{
    /// <summary>
    /// Exports characteristic (chart) files as CSV files.
    /// </summary>
    public static class ExportManager
    {
        /// <summary>
        /// Writes one "&lt;file name&gt;.csv" per chart file into folderPath (created if missing):
        /// the header data, then one "X;Y" line per value in the chart's main unit. X is the time
        /// of the value for time charts, else the x-axis position. A file that cannot be read or
        /// written is skipped and the result is false; the others are still written.
        /// </summary>
        public static Task<bool> ExportFilesToCSVAsync(string[] fileNames, string folderPath)
        {
            if (fileNames == null)
            {
                throw new ArgumentNullException(nameof(fileNames));
            }

            return Task.Run(() =>
            {
                Directory.CreateDirectory(folderPath);
                var allExported = true;
                foreach (var fileName in fileNames)
                {
                    try
                    {
                        allExported &= ExportFileToCSV(fileName, folderPath);
                    }
                    catch (Exception exc)
                    {
                        Log.Error(exc);
                        allExported = false;
                    }
                }

                return allExported;
            });
        }

        private static bool ExportFileToCSV(string fileName, string folderPath)
        {
            var chartFile = ChartFileFactory.Create(fileName);
            if (chartFile == null)
            {
                return false;
            }

            var header = chartFile.Header;
            var unit = chartFile.GetValidAxisUnitsY()[0].AxisUnit;
            var values = chartFile.GetValuesInUnit(unit);
            var culture = CultureInfo.InvariantCulture;
            var isTimeAxis = header.FileType.IsXAxisTimeAxis();
            var xUnit = header.FileType.GetXAxisUnit();
            var step = xUnit == AxisUnit.Minutes ? TimeSpan.FromMinutes(header.SteppingXAxis) : TimeSpan.FromSeconds(header.SteppingXAxis);

            var csvPath = Path.Combine(folderPath, Path.GetFileNameWithoutExtension(fileName) + ".csv");
            using (var writer = new StreamWriter(csvPath, false, Encoding.UTF8))
            {
                writer.WriteLine("FILE_TYPE;" + header.FileType);
                writer.WriteLine("SERIAL_NUMBER;" + header.SerialNumber);
                writer.WriteLine("COMMISSION_NUMBER;" + header.CommissionNumber);
                writer.WriteLine("TAG;" + header.Tag);
                writer.WriteLine("SAVE_TIME;" + header.SaveTime.ToString("s", culture));
                writer.WriteLine("SETTINGS;" + string.Join(";", header.Setting1, header.Setting2, header.Setting3, header.Setting4));
                writer.WriteLine("X;Y [" + unit.GetUnitLabel() + "]");

                for (var i = 0; i < values.Count; i++)
                {
                    // Time charts end at the save time; other charts start at the x-axis start
                    // value and advance by the stepping.
                    var x = isTimeAxis
                        ? (header.SaveTime - TimeSpan.FromTicks(step.Ticks * (values.Count - i))).ToString("s", culture)
                        : (header.StartingValueXAxis + (double)header.SteppingXAxis * i).ToString(culture);
                    var y = double.IsNaN(values[i]) ? string.Empty : values[i].ToString(culture);
                    writer.WriteLine(x + ";" + y);
                }
            }

            return true;
        }
    }
}
