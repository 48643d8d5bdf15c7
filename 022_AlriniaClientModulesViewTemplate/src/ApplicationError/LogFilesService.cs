/*
 * Zips the roaming log folder into a fresh random temp subfolder and returns the zip's path.
 * Logging is suspended only around the zip call, with info entries written before and after it.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError;

public class LogFilesService
    {
        public static string ZipLogFiles()
        {
            var tempDirectory=Path.Combine(SpecialFolders.TempPath,Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);


            // The file name is a UTC timestamp, the product name and "_Logfiles.zip"; "yyy" pads
            // the year to at least three digits.
            var zipFile = Path.Combine(tempDirectory,$"{DateTime.UtcNow:yyy-MM-dd_HH-mm-ss}_{AssemblyInformation.Product}_Logfiles.zip");
            Log.Info("Before zipping logfiles to {zipfilename}",zipFile);
            Log.Suspend();
            ZipUtilNative.SafelyCreateZipFromDirectory(
               SpecialFolders.RoamingLogsPath, zipFile);
            Log.Resume();
            Log.Info("After zipping logfiles");
            return zipFile;
        }
    }
