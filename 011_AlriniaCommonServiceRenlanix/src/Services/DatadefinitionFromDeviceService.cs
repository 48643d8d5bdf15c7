/*
 * Looks for a local copy of the data-definition file stored on a device. The static constructor
 * takes the device file's path, folder and lower-case extension from FirmwarePaths once.
 * TryLoadDataDefFromLocalFolder lists the device folder and reads the file's CRC. It then builds a
 * file name from CRC, data-definition version and variant under a per-product folder below
 * LocalDataDefRootPath. TryGetFileFromLocalFolder searches that product folder by CRC and variant
 * only. LocalDataDefRootPath must be set before any local path is built.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Services
{
    /// <summary>
    ///     Sucht passend zur CRC der Datadef-Datei im Gerät eine lokale Datadef-Datei.
    ///     Unterhalb des lokalen Wurzelordners gibt es je Produkt einen Ordner; die Dateien heißen Crc_DataDefVersion_Variante.
    /// </summary>
    public static class DatadefinitionFromDeviceService
    {
        /// <summary>
        ///     Absoluter Pfad der Datadef-Datei im Gerät.
        /// </summary>
        private static readonly string _dataDefPrzFileNameAbsOnDevice;

        /// <summary>
        ///     Ordner der Datadef-Datei im Gerät.
        /// </summary>
        private static readonly string _folderPathOnDevice;

        /// <summary>
        ///     Dateiendung der Datadef-Datei (klein geschrieben).
        /// </summary>
        private static readonly string _extension;

        /// <summary>
        ///     Lokaler Wurzelordner der Datadef-Dateien.
        /// </summary>
        private static String _localDataDefRootPath;

        /// <summary>
        ///     Lokaler Wurzelordner der Datadef-Dateien. Ist er nicht gesetzt, wird beim Lesen eine Ausnahme geworfen.
        /// </summary>
        public static String LocalDataDefRootPath
        {
            get
            {
                // Null and empty both count as unset, so reaching GetLocalPath before the root is
                // assigned throws.
                if (String.IsNullOrEmpty(_localDataDefRootPath))
                {
                    throw new Exception("Please specify the LocalDataDefFolderPath in DatadefinitionFromDeviceService");
                }
                
                return _localDataDefRootPath;
            }
            set
            {
                _localDataDefRootPath = value;
            }
        }

        static DatadefinitionFromDeviceService()
        {
            _dataDefPrzFileNameAbsOnDevice = FirmwarePaths.DatadefPrzFilePath;
            _folderPathOnDevice = Path.GetDirectoryName(FirmwarePaths.DatadefPrzFilePath);
            _extension = Path.GetExtension(FirmwarePaths.DatadefPrzFilePath).ToLower();
        }

        /// <summary>
        ///     Liest die CRC der Datadef-Datei aus dem Gerät und ermittelt anhand von CRC, DataDef-Version und Variante den Pfad der passenden lokalen Datei.
        /// </summary>
        /// <param name="renlanixService">Der Service für den Zugriff auf das Gerät.</param>
        /// <param name="cancellationToken">Abbruchtoken für asynchrone Zugriffe.</param>
        public static async Task<(LoadDataDefFromLocalFolderResult, string, uint?)> TryLoadDataDefFromLocalFolder(
            RenlanixService renlanixService,
            CancellationToken cancellationToken)
        {
            #region Eingrenzfunktionen ohne Notwendigkeit der Datadef oder abgefangener Fehler im Gerätefilesystem.

            // The checks run in order and stop at the first failure. Only the last two exits
            // return the built path and the CRC; every earlier exit returns null for both.
            if (!renlanixService.IsFileCrcReadSupported)
            {
                return (LoadDataDefFromLocalFolderResult.CrcReadNotSupported, null, null);
            }

            AppResponseGetFolderListining response = await renlanixService.ReadDirectoryInfoAsync(_folderPathOnDevice, false);

            // An empty device folder is reported as a read error, not as a missing file.
            if (response.Error || response.DirectoryInfo.DirectoryObjects.Count == 0)
            {
                return (LoadDataDefFromLocalFolderResult.DirectoryReadError, null, null);
            }

            // Keine Datadef-Datei im Geräteordner
            if (response.DirectoryInfo.DirectoryObjects.FirstOrDefault(
                    x => x.Type == DirectoryObjectInfoType.File && x.Name.ToLower().EndsWith(_extension)) == null)
            {
                return (LoadDataDefFromLocalFolderResult.DatedefLocalNotAvailable, null, null);
            }
            #endregion

            // GetLocalPath runs before the CRC read, so an unset root path throws here even when
            // the CRC read would later fail.
            string localPath = GetLocalPath(renlanixService.DeviceProductType);

            AppResponseReadFileCrc readFileCrcResult = await renlanixService.ReadFileCrcAsync(_dataDefPrzFileNameAbsOnDevice);

            // A warning is treated like an error. Both are reported as CrcReadNotSupported, the
            // same result as a device without CRC support.
            if (readFileCrcResult.Error || readFileCrcResult.Warning)
            {
                return (LoadDataDefFromLocalFolderResult.CrcReadNotSupported, null, null);
            }

            // Both versions come from CurrentDeviceValues, and each missing one has its own result
            // code. The file name needs the version string and the variant.
            var embeddedVersion = new EmbeddedVersion(renlanixService.CurrentDeviceValues.FirmwareVersion, renlanixService.CurrentDeviceValues.DataDefinitionVersion);

            if (!embeddedVersion.HasFirmwareVersion)
            {
                return (LoadDataDefFromLocalFolderResult.FirmwareVersionNotValid, null, null);
            }
            if (!embeddedVersion.HasDataDefinitionVersion)
            {
                return (LoadDataDefFromLocalFolderResult.DatadefVersionNotValid, null, null);
            }

            // Example: CRC 1234, version string "7" and variant 3 give "1234_7_3" followed by the
            // extension. Without a variant the name is "1234_7" followed by the extension.
            var fileName = GetFileName(readFileCrcResult.Checksum, embeddedVersion.DataDefinitionVersionString, embeddedVersion.VariantNumber);

            var fileNameAbs = Path.Combine(localPath, fileName);

           

            if (File.Exists(fileNameAbs))
            {
                return (LoadDataDefFromLocalFolderResult.OK, fileNameAbs, readFileCrcResult.Checksum);
            }
            else
            {
                // The missing-file result still returns the expected path and CRC, which tells the
                // caller where the matching file would be expected.
                return (LoadDataDefFromLocalFolderResult.DatedefLocalNotAvailable, fileNameAbs, readFileCrcResult.Checksum);
            }
        }

        /// <summary>
        ///     Suche den Filenamen im Localen Ordner.
        /// </summary>
        /// <param name="productType"></param>
        /// <param name="variant"></param>
        /// <param name="crc"></param>
        /// <returns></returns>
        public static String TryGetFileFromLocalFolder(ProductType productType, int? variant, uint? crc)
        {
            // Without a CRC nothing can match, so null is returned before the folder is touched.
            if (!crc.HasValue)
            {
                return null;
            }
            string localPath = GetLocalPath(productType);
            if (!Directory.Exists(localPath))
            {
                return null;
            }

            var folderContent = Directory.GetFiles(localPath);

            // Returns the first match in the order Directory.GetFiles lists the files. The version
            // part at index 1 is never compared.
            return folderContent.FirstOrDefault(fileNameAbs =>
           {
               var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileNameAbs);
               var fileNameParts = fileNameWithoutExtension.Split('_');

               uint? fileNameCrc = null;
               int? fileNameVariant = null;
               if (fileNameParts.Length < 2)
               {
                   return false;
               }

               if (fileNameParts.Length >= 2 && uint.TryParse(fileNameParts[0], out var tmpCrc))
               {
                   fileNameCrc = tmpCrc;
               }

               // A missing or non-numeric third part leaves the file's variant null. So a null
               // variant matches only such files, and a file with a variant never matches a null
               // variant.
               if (fileNameParts.Length >= 3 && int.TryParse(fileNameParts[2], out var tmpVariant))
               {
                   fileNameVariant = tmpVariant;
               }

               return variant == fileNameVariant && crc == fileNameCrc;
           });
        }

        /// <summary>
        ///     crc_datadefVersion_variant
        /// </summary>
        /// <param name="crc"></param>
        /// <param name="dataDefVersion"></param>
        /// <param name="variant"></param>
        /// <returns></returns>
        public static String GetFileName(uint crc, string dataDefVersion, Int32? variant)
        {
            // Parts are joined with underscores in the order CRC, version, variant, matching the
            // indexes TryGetFileFromLocalFolder parses. The extension comes from the device file
            // and is already lower case.
            var filename = new StringBuilder(crc.ToString());
            filename.Append("_").Append(dataDefVersion);
            if (variant.HasValue)
            {
                filename.Append("_").Append(variant.Value.ToString());
            }

            filename.Append(_extension);

            return filename.ToString();
        }

        /// <summary>
        ///     Erstellt den lokalen Produktfolder.
        /// </summary>
        /// <param name="productType"></param>
        /// <returns></returns>
        public static String GetLocalPath(ProductType productType)
        {
            // Reading LocalDataDefRootPath throws when the root has not been set.
            return Path.Combine(LocalDataDefRootPath, productType.GetFolderName());
        }
    }
}
