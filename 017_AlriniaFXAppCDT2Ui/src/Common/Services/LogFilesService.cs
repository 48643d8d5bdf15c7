/*
 * Packs the log folder into a zip archive and returns the archive's full path. The archive goes
 * into a new, randomly named subfolder of the temp path. Logging is suspended while zipping, with
 * an info entry written before and after.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using System;
using System.IO;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;

namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    public class LogFilesService
    {
        public static string ZipLogFiles()
        {
            // The random subfolder keeps two calls in the same second apart, since the timestamped
            // file name alone would be the same for both.
            string archiveFolder = Path.Combine(SpecialFolders.TempPath, Path.GetRandomFileName());
            Directory.CreateDirectory(archiveFolder);

            string zipFilename = Path.Combine(archiveFolder, String.Format("{0:yyy-MM-dd_HH-mm-ss}_{1}_Logfiles.zip", DateTime.UtcNow,
                Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError.AssemblyInformation.Product));
            Log.Info("Before zipping logfiles to {zipfilename}", zipFilename);

            Log.Suspend();
            ZipUtilNative.SafelyCreateZipFromDirectory(SpecialFolders.AppDocumentsPathLogs, zipFilename);
            Log.Resume();

            Log.Info("After zipping logfiles");
            return zipFilename;
        }
    }
}
