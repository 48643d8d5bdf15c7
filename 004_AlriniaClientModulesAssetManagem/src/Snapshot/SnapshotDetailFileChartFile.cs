/*
 * Snapshot file of the chart-file type. It passes ControlFileType.ChartFile to the base, builds
 * the chart header and chart from FileName only on first access and caches them, and exports the
 * file to CSV through ExportManager into a Characteristics subfolder.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Export;
using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot
{
    public class SnapshotDetailFileChartFile : SnapshotDetailFile
    {
        #region Variables
        private ChartFileHeader _chartFileHeader = null;
        private ChartFile _chartFile = null;
        #endregion

        #region Properties
        public ChartFileHeader ChartFileHeader
        {
            get
            {
                // The header is parsed once and reused; CreateChartFile reads it through this
                // property, so asking for ChartFile first also fills the header cache.
                return _chartFileHeader ?? (_chartFileHeader = CreateChartFileHeader());
            }
        }

        public ChartFile ChartFile
        {
            get
            {
                return _chartFile ?? (_chartFile = CreateChartFile());
            }
        }
        #endregion

        #region Construction
        public SnapshotDetailFileChartFile(string fileName, string serialNumber, string orderNumber, ProductType productType, int? variant, DeviceIdentType deviceIdentType, bool isValid) : 
            base(fileName, ControlFileType.ChartFile, serialNumber, orderNumber, productType, variant, deviceIdentType, isValid)
        {
        }
        #endregion

        #region Functions
        public override async Task<bool> ConvertToCSVAsync(string path, string serialNumber)
        { 
            // Exports go to a Characteristics folder below the given path, and CreateDirectory
            // does nothing when that folder already exists. It sits outside the try block, so its
            // exceptions reach the caller instead of becoming false.
            path = Path.Combine(path, "Characteristics");

            Directory.CreateDirectory(path);

            // Any exception from the export is reported as false rather than thrown.
            try
            {
                await ExportManager.ExportFilesToCSVAsync(new string[] { FileName }, path);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private ChartFile CreateChartFile()
        {
            return ChartFileFactory.Create(FileName, ChartFileHeader);
        }

        private ChartFileHeader CreateChartFileHeader()
        {
            ChartFileFactory.CreateHeader(FileName, out ChartFileHeader header);
            return header;
        }
        #endregion
    }
}
