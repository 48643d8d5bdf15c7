/*
 * Keeps a per-product local store of downloaded firmware archives and an encrypted XML index of
 * them, synchronised with versions listed by the release-info service. The index is loaded lazily
 * through VersionInfoFile and every change to it is written back by SerializeVersionInfoFile.
 * SaveFirmwareStream adds an archive and its index entry, DeleteLocalVersion removes one, and
 * VerifyFirmwareFiles checks each entry against its stored hash and the server's blocked flag,
 * then rebuilds AllLocalFirmwareVersionItems for display. FirmwareDescriptionWrapper holds one
 * version's description, flags and translated status for the UI.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.General.ReleaseInfo;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using DynamicData;
using GalaSoft.MvvmLight;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using CryptoStreamManager.Symmetric;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public class RenlanixFirmwareDownloadService
    {
        #region private fields

        /// <summary>
        /// Top folder that holds one subfolder per product type; legacy folders directly under it
        /// are renamed by RenameFromPNumberFoldersToNewFirmwareFolders.
        /// </summary>
        private readonly string _firmwareSavePathRoot;
        private readonly Window _view;
        private const string VERSIONS_FILE_NAME = "versions.info";
        private readonly ReleaseInfoASTService _releaseInfoASTService;
        private readonly ReleaseInfoProductType _productType;
        /// <summary>
        /// Cached index; null until first read through VersionInfoFile, after which all methods
        /// share this one instance.
        /// </summary>
        private VersionInfoFile _versionInfoFile;
        /// <summary>
        /// Product folder under the root; archives and the index file live directly in it.
        /// </summary>
        private readonly string _rootFirmwareFilesProductPath;
        private readonly string _versionsFileNameAbs;

        #endregion

        #region properties

        public VersionInfoFile VersionInfoFile
        {
            get
            {
                // Loads and sorts only on first access, so items added later are appended unsorted
                // until the service is recreated.
                if (_versionInfoFile == null)
                {
                    _versionInfoFile = DeserializeVersionInfoFile();
                    _versionInfoFile.Sort();
                }

                return _versionInfoFile;

            }
        }

        /// <summary>
        /// Filled only by VerifyFirmwareFiles, which clears it first, so it holds the entries that
        /// passed the last check.
        /// </summary>
        public ObservableCollection<VersionInfoItemBase> AllLocalFirmwareVersionItems { get; } = new ObservableCollection<VersionInfoItemBase>();

        #endregion

        #region ctor

        public RenlanixFirmwareDownloadService(ProductVariant productType, string firmwareSavePathRoot, Window view)
        {
            _firmwareSavePathRoot = firmwareSavePathRoot;
            _view = view;
            // The release-info product type is used for server queries, while the folder name
            // comes from ProductType.GetFolderName, so both must map the same variant.
            _productType = productType.MapToReleaseInfoProductType();

            _rootFirmwareFilesProductPath = Path.Combine(firmwareSavePathRoot, productType.ProductType.GetFolderName());
            _versionsFileNameAbs = Path.Combine(_rootFirmwareFilesProductPath, VERSIONS_FILE_NAME);

            // The token is fetched through the delegate on demand, so the cloud user need not be
            // logged in when the service is built.
            _releaseInfoASTService = new ReleaseInfoASTService(() => ViewModelLocator.Instance.UserViewModel.CloudUser.GetAccessTokenAsync());
        }

        #endregion

        #region public methods

        public async Task<ReleaseInfoResultArtefact> DownloadFirmwareAsync(ReleaseInfoVersion version)
        {
            return await version.DownloadArtefactAsync(true);
        }

        public Task<ReleaseInfoResultVersionOverview> ReadAvailableVersionsAsync()
        {
            // Overview texts are requested in the language of the current UI culture.
            var languageType = LanguageTypeHelper.GetLanguageType(LocalizationService.Instance.CurrentCulture);
            return _releaseInfoASTService.GetVersionsOverviewAsync(_productType, languageType);
        }

        public void RenameFromPNumberFoldersToNewFirmwareFolders()
        {
            // Only direct children of the root are checked; nested folders are left alone.
            var directories = Directory.GetDirectories(_firmwareSavePathRoot, "*", SearchOption.TopDirectoryOnly);

            foreach (var directory in directories)
            {
                var folderName = Path.GetFileName(directory);
                var newFolderName = MapOldFolderNameToNew(folderName);

                // Unknown folder names map to null and are skipped.
                if (newFolderName != null)
                {
                    string newAbsDestFolderName = Path.Combine(_firmwareSavePathRoot, newFolderName);

                    // An existing destination is never overwritten or merged; the old folder then
                    // stays where it is.
                    if (!Directory.Exists(newAbsDestFolderName))
                    {
                        try
                        {
                            Directory.Move(directory, newAbsDestFolderName);
                        }
                        catch (Exception e)
                        {
                            // A failed move is only logged, so the remaining folders are still
                            // processed.
                            Log.Error(e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the artefact, reads its metadata and records it in the index; returns false when
        /// the archive contains no VERSINFO.TXT, and lets I/O or unzip exceptions propagate to the
        /// caller.
        /// </summary>
        public bool SaveFirmwareStream(ReleaseInfoResultArtefact fwData, FirmwareDescriptionWrapper fwDescription)
        {
            // Temporary extraction folder named after the raw version name; it is removed in the
            // finally block whatever happens.
            var versonFolderAbs = Path.Combine(_rootFirmwareFilesProductPath, fwData.ReleaseInfoArtefact.VersionName);

            try
            {
                //save the zip
                var fileNameAbs = Path.Combine(_rootFirmwareFilesProductPath, fwData.ReleaseInfoArtefact.VersionName.Replace('.', '_') + ".aumafw");

                // Created on demand so the first download for a product works on a fresh root.
                if (!Directory.Exists(_rootFirmwareFilesProductPath))
                {
                    Directory.CreateDirectory(_rootFirmwareFilesProductPath);
                }

                // The archive name replaces dots with underscores, e.g. version "1.2.3" becomes
                // "1_2_3" plus the extension, so it cannot clash with the dotted extraction
                // folder.
                File.WriteAllBytes(fileNameAbs, fwData.ReleaseInfoArtefact.Artefact);

                //delete existing temp folder
                if (Directory.Exists(versonFolderAbs))
                {
                    // Stale contents from an interrupted earlier run are removed so they cannot
                    // mix with the new extraction.
                    Directory.Delete(versonFolderAbs, true);
                }

                ZipUtilNative.UnZipFiles(fileNameAbs, versonFolderAbs);

                string[] versinfoFiles = Directory.GetFiles(versonFolderAbs, "VERSINFO.TXT", SearchOption.AllDirectories);

                // The archive stays on disk in this case but gets no index entry.
                if (!versinfoFiles.Any()) return false;

                // Only the first VERSINFO.TXT found anywhere in the tree is read.
                FirmwareFilesVersInfo firmwareFilesVersInfo = FirmwareFilesVersInfo.Create(versinfoFiles[0]);

                // The hash of the downloaded bytes is stored so VerifyFirmwareFile can detect
                // later changes to the archive on disk.
                var versionInfoFileItem = new VersionInfoItemFromServer
                {
                    FirmwareVersionName = fwDescription.Name,
                    DataDefVersionName = firmwareFilesVersInfo.DataDefVersion,
                    FirmwareFileName = fileNameAbs,
                    Comment = fwDescription.Description.Comment,
                    ReleaseInfo = fwDescription.Description.ReleaseInfo,
                    Status = fwDescription.Status,
                    ReleaseDate = fwDescription.Description.ReleasedOn,
                    FirmwareFilesFileInfos = new ObservableCollection<FirmwareFilesFileInfo>(firmwareFilesVersInfo.FirmwareFilesFileInfos),
                    Hash = HashHelper.CalculateHash(fwData.ReleaseInfoArtefact.Artefact)
                };

                //Remove existing item
                var existingItem = VersionInfoFile.VersionInfoItems.FirstOrDefault(x => x.FirmwareVersionName == versionInfoFileItem.FirmwareVersionName);

                // Entries are keyed by firmware version name, so downloading the same version
                // again replaces its entry instead of adding a duplicate.
                if (existingItem != null)
                {
                    VersionInfoFile.VersionInfoItems.Remove(existingItem);
                }

                VersionInfoFile.VersionInfoItems.Add(versionInfoFileItem);

                SerializeVersionInfoFile();

                return true;
            }
            finally
            {
                //remove folder
                if (Directory.Exists(versonFolderAbs))
                {
                    Directory.Delete(versonFolderAbs, true);
                }
            }
        }

        /// <summary>
        /// Returns false, leaving the index unchanged, when the version has no entry or its archive
        /// cannot be deleted; on success the entry is removed, the index saved and the wrapper
        /// marked as not local.
        /// </summary>
        public bool DeleteLocalVersion(FirmwareDescriptionWrapper selectedVersion)
        {
            var item = VersionInfoFile.VersionInfoItems.FirstOrDefault(x => x.FirmwareVersionName == selectedVersion.Name);

            if (item == null)
            {
                return false;
            }

            try
            {
                File.Delete(item.FirmwareFileName);
            }
            catch
            {
                return false;
            }

            VersionInfoFile.VersionInfoItems.Remove(item);

            SerializeVersionInfoFile();

            selectedVersion.IsLocal = false;

            return true;
        }

        public string UnzipFirmware(string fileNameAbs)
        {
            // Extracts into a "Temp" folder next to the archive; a path with no parent directory
            // throws InvalidOperationException.
            string dir = Path.Combine(Path.GetDirectoryName(fileNameAbs) ?? throw new InvalidOperationException(), "Temp");

            // delete existing
            if (Directory.Exists(dir))
            {
                // Earlier extraction output is wiped so only the files of this archive remain; the
                // caller must clean up the returned folder.
                Directory.Delete(dir, true);
            }

            ZipUtilNative.UnZipFiles(fileNameAbs, dir);

            return dir;
        }

        /// <summary>
        /// Runs the checks in order (file present, hash match, server lookup, blocked flag), and
        /// the first failing check decides the result.
        /// </summary>
        public async Task<VerifyResult> VerifyFirmwareFile(VersionInfoItemFromServer item, bool allowBlockedVersions)
        {
            if (!File.Exists(item.FirmwareFileName))
            {
                return VerifyResult.FILE_NOT_EXISTS;
            }

            // Reading and hashing the file run on a thread-pool thread so the UI thread is not
            // blocked.
            return await Task.Run(async () =>
            {
                try
                {
                    byte[] fileData = File.ReadAllBytes(item.FirmwareFileName);

                    if (!VerifyHash(item.Hash, fileData))
                    {
                        // A corrupt archive is deleted at once; its index entry is dropped later
                        // only by VerifyFirmwareFiles when onlyValid is set.
                        File.Delete(item.FirmwareFileName);
                        return VerifyResult.FILE_CORRUPT;
                    }

                    var version = await _releaseInfoASTService.GetVersionAsync(_productType, item.FirmwareVersionName, LanguageTypeHelper.GetLanguageType(LocalizationService.Instance.CurrentCulture), default);

                    if (version.Result != ReleaseInfoResultType.Success || version.Version == null)
                    {
                        // A failed lookup is not a file problem; CheckAndShowMessage treats
                        // SERVER_NOT_AVAILABLE as valid, so local files stay usable offline.
                        return VerifyResult.SERVER_NOT_AVAILABLE;
                    }

                    var verifyResult = VerifyResult.OK;

                    if (version.Version.IsBlocked)
                    {
                        // Users allowed to use blocked versions keep the file and get OK.
                        if (!allowBlockedVersions)
                        {
                            File.Delete(item.FirmwareFileName);

                            verifyResult = VerifyResult.VERSION_DELETED;
                        }

                        // Marks the entry blocked in memory either way, so the UI can show it.
                        item.Status = FirmwareDescriptionStatus.Blocked;
                    }

                    return verifyResult;
                }
                catch (IOException)
                {
                    return VerifyResult.FILE_NOT_ACCESSIBLE;
                }
                catch (Exception)
                {
                    return VerifyResult.UNKNOWN_ERROR;
                }
            });
        }

        /// <summary>
        /// Checks every index entry one after another, rebuilds the display list and saves the
        /// index only when an entry was removed or its file list was filtered.
        /// </summary>
        public async Task VerifyFirmwareFiles(bool onlyValid)
        {
            var itemsToRemove = new List<VersionInfoItemFromServer>();
            var fileCorrected = false;


            AllLocalFirmwareVersionItems.Clear();

            foreach (var item in VersionInfoFile.VersionInfoItems)
            {
                // The permission decides whether blocked versions are kept or deleted.
                var verifyResult = await VerifyFirmwareFile(item, ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanDownloadBlockedFwVersions);

                //remove or add to list 
                if (onlyValid && !CheckAndShowMessage(verifyResult, item))
                {
                    // Removal is deferred because the index collection is being enumerated and
                    // cannot be changed inside the loop.
                    itemsToRemove.Add(item);

                    fileCorrected = true;
                    continue;
                }

                AllLocalFirmwareVersionItems.Add(item);


                //text correction
                var itemsWithWrongBoardOperationCode = item
                    .FirmwareFilesFileInfos
                    .Where(x=> string.IsNullOrWhiteSpace(x.BoardId) || x.BoardId.Length >= 6)
                    .ToList();


                // A count difference means something was filtered out, so the list is replaced and
                // the index marked for saving.
                if (itemsWithWrongBoardOperationCode.Count != item.FirmwareFilesFileInfos.Count)
                {
                    item.FirmwareFilesFileInfos.Clear();
                    item.FirmwareFilesFileInfos.AddRange(itemsWithWrongBoardOperationCode);
                    fileCorrected = true;
                }
            }

            if (itemsToRemove.Any())
            {
                itemsToRemove.ForEach(x => VersionInfoFile.VersionInfoItems.Remove(x));
            }

            if (fileCorrected)
            {
                SerializeVersionInfoFile();
            }
        }

        /// <summary>
        /// Creates the firmware description.
        /// </summary>
        /// <param name="versionFromServer">The information file from server.</param>
        /// <returns>FirmwareDescription.</returns>
        public FirmwareDescription CreateFirmwareDescription(ReleaseInfoVersion versionFromServer)
        {
            // Returns null for a null version; a missing version name becomes an empty name.
            if (versionFromServer == null) return null;

            var name = versionFromServer.VersionName != null ? versionFromServer.VersionName.Trim(' ') : "";

            var firmwareDescription = new FirmwareDescription
            {
                Name = name,
                Comment = versionFromServer.Description,
                ReleasedOn = versionFromServer.ReleasedOn?.ToString("d", CultureInfo.CurrentUICulture),
                Status =  versionFromServer.State
            };

            return firmwareDescription;
        }

        /// <summary>
        /// Maps a verify result to keep (true) or drop (false), and shows a message only for
        /// corrupt and deleted files, with $NAME$ replaced by the version name.
        /// </summary>
        public bool CheckAndShowMessage(VerifyResult verifyResult, VersionInfoItemFromServer item)
        {
            switch (verifyResult)
            {
                case VerifyResult.OK:
                    return true;
                case VerifyResult.FILE_CORRUPT:
                    MessageBoxEx.Show(_view, SoftwareTexts.T_RenlanixFirmwareDownloadService_TheFileIsCorruptAndIsDeleted.Replace("$NAME$", item.FirmwareVersionName));
                    return false;
                case VerifyResult.VERSION_DELETED:
                    MessageBoxEx.Show(_view,
                        SoftwareTexts.T_RenlanixFirmwareDownloadService_TheVersionIsNotValidAnymoreAndWasDeleted.Replace("$NAME$", item.FirmwareVersionName));
                    return false;
                case VerifyResult.FILE_NOT_EXISTS:
                    return false;
                case VerifyResult.SERVER_NOT_AVAILABLE:
                    return true;
                case VerifyResult.FILE_NOT_ACCESSIBLE:
                    return false;
                case VerifyResult.UNKNOWN_ERROR:
                    return false;
                default:
                    // Values not handled above throw instead of being silently kept or dropped.
                    throw new ArgumentOutOfRangeException(nameof(verifyResult), verifyResult, null);
            }
        }

        #endregion

        #region private methods

        private string MapOldFolderNameToNew(string folderName)
        {
            // Only these listed legacy names are recognised; any other folder returns null.
            return folderName switch
            {
                "P56" => ProductType.AC2.GetFolderName(),
                "P70" => ProductType.SGx.GetFolderName(),
                "P173" => ProductType.TIGRON.GetFolderName(),
                "P178" => ProductType.PROFOX.GetFolderName(),
                "P215" => ProductType.MEC3.GetFolderName(),
                "P241" => ProductType.RSTX100.GetFolderName(),
                _ => null
            };
        }

        private static bool VerifyHash(string hash, byte[] bytes)
        {
            // Compares against the same HashHelper output stored when the firmware was saved; a
            // null or changed stored hash fails.
            return hash == HashHelper.CalculateHash(bytes);
        }

        private void SerializeVersionInfoFile()
        {
            // The old file is deleted first because OpenWrite does not truncate, and a shorter new
            // content would otherwise leave old bytes at the end.
            if (File.Exists(_versionsFileNameAbs))
            {
                File.Delete(_versionsFileNameAbs);
            }

            using var fileStream = File.OpenWrite(_versionsFileNameAbs);

            using var memoryStream = new MemoryStream();

            // The XML is built in memory first so the whole document can be encrypted as one
            // buffer before writing.
            XmlSerializer ser = new XmlSerializer(typeof(VersionInfoFile));

            ser.Serialize(memoryStream, VersionInfoFile);

            memoryStream.Seek(0, SeekOrigin.Begin);

            byte[] toWrite = new byte[memoryStream.Length];

            memoryStream.Read(toWrite, 0, (int)memoryStream.Length);

            var res = Symmetric.EncryptByteArray(toWrite);

            fileStream.Write(res, 0, res.Length);
        }

        /// <summary>
        /// Reverses SerializeVersionInfoFile: decrypts the whole file, then parses the XML; with no
        /// file yet it returns an empty index.
        /// </summary>
        private VersionInfoFile DeserializeVersionInfoFile()
        {
            if (!File.Exists(_versionsFileNameAbs))
            {
                return new VersionInfoFile();
            }

            using var result = new MemoryStream();

            var bytes = Symmetric.DecryptByteArray(File.ReadAllBytes(_versionsFileNameAbs));

            result.Write(bytes, 0, bytes.Length);

            result.Seek(0, SeekOrigin.Begin);

            XmlSerializer ser = new XmlSerializer(typeof(VersionInfoFile));

            return ser.Deserialize(result) as VersionInfoFile;
        }


        #endregion
    }

    /// <summary>
    /// Bindable view model for one firmware version; IsLocal, IsChecked and IsAvailableOnServer
    /// raise change notifications through Set.
    /// </summary>
    public class FirmwareDescriptionWrapper : ViewModelBase
    {
        private bool _isLocal;
        private bool _isChecked;
        private bool _isAvailableOnServer;

        public FirmwareDescription Description { get; }
        public ReleaseInfoVersion ReleaseInfoVersion { get; }

        public bool IsLocal
        {
            get => _isLocal;
            set => Set(nameof(IsLocal), ref _isLocal, value);
        }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(nameof(IsChecked), ref _isChecked, value);
        }

        public bool IsAvailableOnServer
        {
            get => _isAvailableOnServer;
            set => Set(nameof(IsAvailableOnServer), ref _isAvailableOnServer, value);
        }

        /// <summary>
        /// Read-only when the version is blocked and the user may not use blocked versions, when
        /// its status is Undefined, or when the server no longer offers it.
        /// </summary>
        public bool IsReadOnly => (!ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanDownloadBlockedFwVersions && Description.Status == FirmwareDescriptionStatus.Blocked) || Description.Status == FirmwareDescriptionStatus.Undefined || !IsAvailableOnServer;

        public string ReleasedOn { get; }

        public string Name { get; }

        public ValueDisplayItem<FirmwareDescriptionStatus> StatusItem { get; }

        public FirmwareDescriptionStatus Status => Description.Status;

        /// <summary>
        /// Comment and release notes separated by one blank line.
        /// </summary>
        public string VersionInfo => $"{Description.Comment}\n\n{Description.ReleaseInfo}";

        public FirmwareDescriptionWrapper(FirmwareDescription description, ReleaseInfoVersion version, bool isLocal, bool isAvailableOnServer)
        {
            Description = description;
            ReleaseInfoVersion = version;
            IsLocal = isLocal;
            IsAvailableOnServer = isAvailableOnServer;
            ReleasedOn = description.ReleasedOn;
            Name = description.Name;
            // The status value is paired with its translated text for display; the translation is
            // looked up once here.
            StatusItem = new ValueDisplayItem<FirmwareDescriptionStatus>(description.Status, GetTranslation(description.Status));
        }

        private string GetTranslation(FirmwareDescriptionStatus descriptionStatus)
        {
            return descriptionStatus switch
            {
                FirmwareDescriptionStatus.Undefined => SoftwareTexts.T_FirmwareDescriptionWrapper_Undefined,
                FirmwareDescriptionStatus.Blocked => SoftwareTexts.T_FirmwareDescriptionWrapper_Blocked,
                FirmwareDescriptionStatus.ReleaseForProduction => SoftwareTexts.T_FirmwareDescriptionWrapper_ReleasedForProduction,
                FirmwareDescriptionStatus.ReleaseForService => SoftwareTexts.T_FirmwareDescriptionWrapper_ReleasedForService,
                _ => throw new ArgumentOutOfRangeException(nameof(descriptionStatus), descriptionStatus, null)
            };
        }
    }

}
