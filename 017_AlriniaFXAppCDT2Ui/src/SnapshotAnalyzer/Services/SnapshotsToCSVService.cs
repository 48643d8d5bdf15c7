/*
 * Converts snapshot files one after another into CSV folders under a target path and reports
 * progress through bindable properties and an event. Each file is opened through the snapshot
 * manager and converted asynchronously, and its unzipped working folder is deleted afterwards. The
 * names of CSVs that failed are collected and returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Services
{
    public class SnapshotsToCSVService : ViewModelBase
    {
        private int _progressInPercent;
        private int _currentCount;
        public event EventHandler ProgressInPercentChanged;

        public int ProgressInPercent
        {
            get => _progressInPercent;
            set
            {
                if (value == _progressInPercent) return;
                _progressInPercent = value;
                RaisePropertyChanged();
                ProgressInPercentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int CurrentCount
        {
            get => _currentCount;
            set
            {
                if (value == _currentCount) return;
                _currentCount = value;
                RaisePropertyChanged();
            }
        }

        public async Task<List<string>> ConvertToCSV(List<string> snapshotFileNames, string targetPath, CancellationToken cancellationToken = default)
        {
         
            var erroneosFiles = new List<string>();
            foreach (var snapshotFileName in snapshotFileNames)
            {
                CurrentCount += 1;
                // The percentage is updated as each file starts and truncated to an integer: with
                // 3 files, the second gives 2/3*100 = 66.67, shown as 66. An empty list never
                // enters the loop, so no division by zero occurs.
                ProgressInPercent = (int)((double)CurrentCount / snapshotFileNames.Count * 100);

                var snapshotTargetPath = Path.Combine(targetPath, Path.GetFileNameWithoutExtension(snapshotFileName));
                // Each snapshot gets its own folder named after the file without its extension.
                // The path is passed through the helper, and the helper's result is the folder
                // that is actually used.
                snapshotTargetPath = DirectoryHelper.CreateDirectoryWithSubsequentNumberIfNedded(snapshotTargetPath);

               var erroneousCsv = await ConvertFile(snapshotFileName, snapshotTargetPath);
               if (erroneousCsv.Any())
               {
                   erroneosFiles.AddRange(erroneousCsv);
               }
              
               // Cancellation is checked only after a file finishes, so the current file is fully
               // converted and its errors are included.
               if (cancellationToken.IsCancellationRequested)
               {
                   return erroneosFiles;
               }
            }
            return erroneosFiles;
        }

        private async Task<List<string>> ConvertFile(string filename, string targetPath)
        {
            SnapshotManager.CreateSnapshotFile(filename, out var snapshotFile);
            var erroneousCsv = await snapshotFile.ConvertToCSVAsync(targetPath);

            Directory.Delete(snapshotFile.UnzippedFolderPath, true);
            return erroneousCsv;
        }
    }
}
