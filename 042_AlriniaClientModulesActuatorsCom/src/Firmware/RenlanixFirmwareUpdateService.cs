/*
 * Reads a firmware package described by a VERSINFO file, optionally narrows its entries to what
 * the connected device needs, copies them into a download folder on the device and then sends a
 * copy command there. GetUpdateContextAsync parses the package and, when asked, reads installed
 * options, fonts and language from the device through GetRelevantFirmwareFilesFromDeviceAsync,
 * then selects package entries with GetRelevantFiles. TransferFirmwareFilesAsync rebuilds the
 * download folder and writes each file, a trigger file and VERSINFO, and
 * StartFirmwareUpdateOnDevice then sends the copy command. All device access runs through the one
 * IFirmwareDeviceService passed to the constructor.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Language;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Results;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.General.Firmware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    /// <summary>
    /// Keeps no state of its own beyond the device service, so each public method can be called
    /// alone; GetRelevantFirmwareFilesFromDeviceAsync, for example, only reads from the device and
    /// can be used without any transfer.
    /// </summary>
    public class RenlanixFirmwareUpdateService
    {
        #region fields
        /// <summary>
        /// Every device read and write goes through this service; only the context-based
        /// TransferFirmwareFilesAsync and the log calls guard against it being null, the other
        /// methods dereference it directly.
        /// </summary>
        private readonly IFirmwareDeviceService _firmwareDeviceService;
        #endregion

        #region properties
        /// <summary>
        /// True only when the device ident maps to ProductType.AC2 and reports generation Gen1; the
        /// fieldbus part of GetRelevantFirmwareFilesFromDeviceAsync uses it to decide whether types
        /// 3 and 4 get an extra module entry. It is evaluated on each access, so it follows the
        /// device ident at that moment.
        /// </summary>
        private bool IsAc2Gen1 => _firmwareDeviceService.DeviceIdentType.MapToProductType() == ProductType.AC2 && _firmwareDeviceService.DeviceIdentType.GetGeneration() == EGeneration.Gen1;

        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="firmwareDeviceService"></param>
        public RenlanixFirmwareUpdateService(IFirmwareDeviceService firmwareDeviceService)
        {
            // Stored without a null check; a null service makes the context-based transfer return
            // false but makes the other device methods throw.
            _firmwareDeviceService = firmwareDeviceService;
        }

        #region public methods
        /// <summary>
        /// Copies all files first and starts the update only if every copy step succeeded. If the
        /// transfer returns false, the update is not started and false is returned. An exception
        /// thrown while the context is built is not caught here.
        /// </summary>
        public async Task<bool> TransferFirmwareFilesAndStartUpdateAsync(string firmwareFolderPath, bool onlyRelevantFiles, bool? resetDeviceAfterFinish = null,
            CancellationToken ct = default, FirmwareProgressHandler progressInfoService = null)
        {
            try
            {
                if (!await TransferFirmwareFilesAsync(firmwareFolderPath, onlyRelevantFiles, ct, progressInfoService))
                    return false;
                // resetDeviceAfterFinish is passed through unchanged, so leaving it null here ends
                // in a disconnect rather than a reset.
                return await StartFirmwareUpdateOnDevice(resetDeviceAfterFinish);
            }
            finally
            {
            }
        }

        public async Task<bool> StartFirmwareUpdateOnDevice(bool? resetDeviceAfterFinish = null)
        {
            try
            {
                // No token is available in this method, so CancellationToken.None makes the check
                // depend only on the device result; a failed copy command returns false before any
                // reset or disconnect is sent.
                CommonResult errorMsg = await _firmwareDeviceService.WriteCopyDownloadAsync();
                if (!CheckForErrorOrCancelResult(errorMsg, CancellationToken.None))
                    return false;
                // Three cases: null disconnects the device, true resets it, and false does neither
                // and leaves the connection open.
                if (resetDeviceAfterFinish.HasValue)
                {
                    if (resetDeviceAfterFinish.Value)
                        await _firmwareDeviceService.WriteResetAsync();
                }
                else
                {
                    // Reached when the caller gave no value, which is the default of both this
                    // method and the combined transfer-and-start method.
                    await _firmwareDeviceService.DisconnectDeviceAsync();
                }
                // The outcomes of the reset or disconnect calls are not examined, so true here
                // reports only that the copy command succeeded.
                return true;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Transfer all firmware files to the physical device
        /// </summary>
        /// <param name="firmwareFolderPath">containing VERSINFO.TXT</param>
        /// <param name="onlyRelevantFiles">Sets all firmware files to false that are not relevant for the connected device type/equipment</param>
        /// <param name="cancelToken"></param>
        /// <param name="progressInfoService"></param>
        /// <returns></returns>
        public async Task<bool> TransferFirmwareFilesAsync(string firmwareFolderPath, bool onlyRelevantFiles, CancellationToken cancelToken = default, FirmwareProgressHandler progressInfoService = null)
        {
            try
            {
                // With onlyRelevantFiles true, building the context reads many parameters from the
                // device; if the token is cancelled during that read, the partial list still goes
                // into the filter, and this transfer next checks the token after the first file
                // write, since folder preparation passes CancellationToken.None.
                FirmwareUpdateContext context = await GetUpdateContextAsync(firmwareFolderPath, onlyRelevantFiles, cancelToken);
                return await TransferFirmwareFilesAsync(context, cancelToken, progressInfoService);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Transfer all firmware files to the device depending on context
        /// </summary>
        /// <param name="context">contains the folder path, all the firmwarefiles that should be copied and the info about the actuator</param>
        /// <param name="cancelToken"></param>
        /// <param name="progressInfoHandler"></param>
        /// <returns></returns>
        public async Task<bool> TransferFirmwareFilesAsync(FirmwareUpdateContext context, CancellationToken cancelToken, FirmwareProgressHandler progressInfoHandler = null)
        {
            // The serial number is logged with ?. so this line runs even when the service is null;
            // the null and connection checks that follow return false without touching the device
            // or the progress handler.
            Log.Info("Update started ({0})", _firmwareDeviceService?.SerialNumber);
            if (_firmwareDeviceService == null || !_firmwareDeviceService.IsConnected)
                return false;
            try
            {
                //Preparation of Target directory 
                string[] directoryList = context.FirmwareFiles.Select(x => Path.GetDirectoryName(x.FileNameRelativePath))
                    .Where(x => x != string.Empty)
                    .Distinct()
                    .ToArray();
                // The folder list above holds the distinct directory parts of every entry's
                // relative path, Paket and missing files included, with top-level files (empty
                // directory part) dropped; entries A.BIN, LANG\DE.TXT and LANG\EN.TXT give just
                // LANG. The download folder is rebuilt with these subfolders before any file is
                // written, and a failure here returns false with nothing written.
                if (!await ClearAndCreateTargetFolders(directoryList))
                    return false;

                // One slot per entry plus one more, used as the total in the progress labels. With
                // 3 entries maxCount is 4: the entries show 1/4 to 3/4, DOWNLOAD.BAT shows 3/4 and
                // VERSINFO shows 4/4. Skipped entries still use up their number.
                int maxCount = context.FirmwareFiles.Count + 1;

                for (int i = 0; i < context.FirmwareFiles.Count; i++)
                {
                    FirmwareFilesFileInfo fileInfo = context.FirmwareFiles[i];

                    // Paket entries are never copied themselves, though their directories were
                    // created above.
                    if (fileInfo.FirmwareFileType == FirmwareFileType.Paket)
                        continue;
                    string fileName = Path.Combine(context.RootPath, fileInfo.FileNameRelativePath);
                    // An entry whose file is absent under RootPath is skipped without a log or
                    // failure, so the package may list more files than it contains.
                    if (!File.Exists(fileName))
                        continue;
                    // The whole file is read into memory and handed to the device in one
                    // WriteFileAsync call; a read error throws and ends in the catch below with
                    // false.
                    byte[] byteArray = File.ReadAllBytes(fileName);

                    // Re-checked before each write, after the awaits of the earlier writes; a null
                    // service ends the transfer with false.
                    if (_firmwareDeviceService == null)
                    {
                        Log.Warning($"{nameof(_firmwareDeviceService)} is suddenly NULL!");
                        return false;
                    }

                    Log.Debug($"{nameof(RenlanixView.DOWNLOAD_FOLDER_NAME)}: {RenlanixView.DOWNLOAD_FOLDER_NAME}");
                    Log.Debug($"{nameof(fileInfo.FileNameRelativePath)}: {fileInfo.FileNameRelativePath}");
                    // The label is set before the write starts; the same handler is passed into
                    // WriteFileAsync and receives the write's own progress.
                    progressInfoHandler?.SetDetailInfo($"{fileInfo.FileNameRelativePath} ({i + 1}/{maxCount})");
                    // The device path mirrors the package layout: the relative path is placed
                    // under the download folder, matching the subfolders created above.
                    CommonResult errorMsg = await _firmwareDeviceService.WriteFileAsync(byteArray, Path.Combine(RenlanixView.DOWNLOAD_FOLDER_NAME, fileInfo.FileNameRelativePath), progressInfoHandler, cancelToken);
                    // A device error or a cancelled token stops at this file; files already
                    // written stay in the download folder and neither the trigger file nor
                    // VERSINFO is sent.
                    if (!CheckForErrorOrCancelResult(errorMsg, cancelToken))
                    {
                        Log.Warning("Error transferring {0}", fileInfo.FileNameRelativePath);
                        return false;
                    }
                    Log.Info("{0} transferred", fileInfo.FileNameRelativePath);
                    fileInfo = null;
                }

                //CC500 Update Initiator
                const string updaterBatFile = "DOWNLOAD.BAT";
                // The trigger file DOWNLOAD.BAT, holding the ASCII text UPDFIRMWARE, is written
                // after all package files and before VERSINFO, at the top of the download folder.
                const string updateString = "UPDFIRMWARE";
                var updaterFileData = Encoding.ASCII.GetBytes(updateString);
                string filePath = Path.Combine(RenlanixView.DOWNLOAD_FOLDER_NAME, updaterBatFile);

                // Same guard as inside the loop, repeated before the trigger write.
                if (_firmwareDeviceService == null)
                {
                    Log.Warning($"{nameof(_firmwareDeviceService)} is suddenly NULL!");
                    return false;
                }
                // maxCount - 1 equals the number of entries, so this label shows the same number
                // as the last entry, 3/4 for three entries.
                progressInfoHandler?.SetDetailInfo($"{updaterBatFile} ({maxCount - 1}/{maxCount})");
                CommonResult errorMsg1 = await _firmwareDeviceService.WriteFileAsync(updaterFileData, filePath, progressInfoHandler, cancelToken);
                // A failure here returns false with the package files already on the device; the
                // combined method then does not send the copy command.
                if (!CheckForErrorOrCancelResult(errorMsg1, cancelToken))
                {
                    Log.Warning("Error transferring {0}", filePath);
                    return false;
                }
                Log.Info("{0} transferred", filePath);

                //Versinfo file transfer
                byte[] versInfoFilesAsByteArray = context.VersInfoTxtFile.FilterFileLines(context.FirmwareFiles);

                // The VERSINFO bytes above are produced by the parsed package file from the same
                // FirmwareFiles list that drove the copy; they are written last, under
                // VERS_INFO_FILE_NAME at the top of the download folder.
                string versInfoTxtFilePath = Path.Combine(RenlanixView.DOWNLOAD_FOLDER_NAME, RenlanixView.VERS_INFO_FILE_NAME);
                progressInfoHandler?.SetDetailInfo($"{RenlanixView.VERS_INFO_FILE_NAME} ({maxCount}/{maxCount})");
                CommonResult errorMsg2 = await _firmwareDeviceService.WriteFileAsync(versInfoFilesAsByteArray, versInfoTxtFilePath, progressInfoHandler, cancelToken);
                // Unlike the two writes above, no path is logged on failure here;
                // CheckForErrorOrCancelResult still logs the device error or the cancellation.
                if (!CheckForErrorOrCancelResult(errorMsg2, cancelToken))
                    return false;

                // The handler is marked finished only after all three stages succeeded; on any
                // false return or exception it is left as it was.
                progressInfoHandler?.SetFinished();
            }
            catch (Exception ex)
            {
                // Any exception from file reading, path building or the device calls, including a
                // cancellation exception thrown by WriteFileAsync, is logged and turned into
                // false, so this overload does not throw for those.
                Log.Error(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get all of the relevant files data from the connected device via its serialnumber or boardid.
        /// </summary>
        /// <returns></returns>
        public async Task<List<FirmwareFilesFileInfo>> GetRelevantFirmwareFilesFromDeviceAsync(CancellationToken cts)
        {
            #region Get all neccessary data
            // Builds a list of what is installed on the device: a data-definitions entry with the
            // service's DataDefinitionVersion, one entry per enabled option with its version text,
            // the fonts found in the device's SETTINGS folder, and last the firmware language. The
            // option parameters are all read as integers up front; after each read a requested
            // cancellation returns the list built so far, which during these reads is still empty.
            List<FirmwareFilesFileInfo> FirmwareFilesFileInfos = new();
            FirmwareReadIntResult firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(1752, DataObjectType.PRM, 0);//MWG_ENABLE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollMWG = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(2755, DataObjectType.PRM, 0);//POSENC_TYPE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollPosEncoder = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(178, DataObjectType.PRM, 0);//LOGIC_ENABLE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLogic = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(182, DataObjectType.PRM, 0);//OSS_ENABLE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollOSS = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(181, DataObjectType.PRM, 0);//FBUS_TYPE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollFieldbus = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(45, DataObjectType.PRM, 0);//LLM_INTERFACE1
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMInterface1 = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(2415, DataObjectType.PRM, 0);//LLM_INTERFACE2
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMInterface2 = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(5091, DataObjectType.PRM, 0);//MMPOT_CHOICE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMMctr = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(5080, DataObjectType.PRM, 0);//FOLDING_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMFQM = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(5660, DataObjectType.PRM, 0);//IO_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMOCM = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(2339, DataObjectType.PRM, 0);//ADD_OPTION
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMOption = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(5725, DataObjectType.PRM, 0);//BATTERY_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMBatt = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(5788, DataObjectType.PRM, 0);//INOUT_DA_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollLLMDAInOut = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6331, DataObjectType.PRM, 0);//MODULE_D2_D3_OUT
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollD2InD3Out = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6342, DataObjectType.PRM, 0);//SAFETYLOGIC_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollSafetyLogic = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6345, DataObjectType.PRM, 0);//MODULE_D6_IN_115V
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollD6In115V = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6390, DataObjectType.PRM, 0);//INOUTD3_I_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollEOSS = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6442, DataObjectType.PRM, 0);//BT_IO
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollBtModule = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6526, DataObjectType.PRM, 0);//INOUT24V_I_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollInOut24VExt = firmwareIntReadResult.Value;

            firmwareIntReadResult = await _firmwareDeviceService.ReadIntDataObjectValueAsync(6553, DataObjectType.PRM, 0);//CAPACITOR_MODULE
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            int sollCapacitorModule = firmwareIntReadResult.Value;

            //Datadefinitions from Device
            FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
            {
                Name = SoftwareTexts.T_ApplicationOptionsWindow_Datadefinitions,
                Version = _firmwareDeviceService.DataDefinitionVersion
            });

            //Identify user (old) and Software Identification Block (new) MWG code.
            if (sollMWG == 1 && sollPosEncoder == 4)
            {
                // MWG values 1 and 2 both need position encoder value 4 and read the same string
                // object 2221; value 1 is listed here under the MWG_1106 text and value 2 further
                // down under the LLMMWG text, so the two land at different places in the list.
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(2221, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_MaintenanceInfo_MWG_1106,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            // Cancellation is checked between option groups rather than after every read, so a
            // read may still run after the token is set; whatever was added so far is returned.
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollLogic == 1)
            {
                string version = "";
                // For ProductType.AB_ACExC2 the logic version is a fixed string and the device is
                // not asked; for other types a failed read leaves the version empty, but the entry
                // is still added.
                if (_firmwareDeviceService.DeviceIdentType.MapToProductType() == ProductType.AB_ACExC2)
                {
                    version = "Z133.789-000 ";
                }
                else
                {
                    FirmwareReadStringResult result = await _firmwareDeviceService.ReadStringDataObjectValueAsync(2219, DataObjectType.PRM, "");
                    if (result.IsSuccess)
                        version = result.Value;
                }
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Logik,
                    Version = version,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollOSS == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(2217, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_OSS,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            // Any positive fieldbus type adds an entry whose version is read from object 2223; the
            // switch picks its display text, and types 3 to 6 can also produce a second entry for
            // the fieldbus module with a fixed version.
            if (sollFieldbus > 0)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(2223, DataObjectType.PRM, "");
                if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
                string fieldbusTypeResult;
                string fieldbusModuleResult = null;

                // Example: type 5 gives the Profinet text plus a second entry named that text with
                // " Module" appended; types 3 and 4 add the module entry only when IsAc2Gen1 is
                // true; types 1, 2 and values above 6 give a single entry, the last under the
                // unknown-fieldbus text.
                switch (sollFieldbus)
                {
                    case 1:
                        fieldbusTypeResult = SoftwareTexts.T_ConnectDialog_Profibus_581;
                        break;
                    case 2:
                        fieldbusTypeResult = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Modbus;
                        break;
                    case 3:
                        fieldbusTypeResult = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_FoundationFieldbus;
                        if (IsAc2Gen1) fieldbusModuleResult = "Z108.440-000";
                        break;
                    case 4:
                        fieldbusTypeResult = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_HART;
                        if (IsAc2Gen1) fieldbusModuleResult = "Z114.984F-000";
                        break;
                    case 5:
                        fieldbusTypeResult = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Profinet;
                        fieldbusModuleResult = "Z120.377-000";
                        break;
                    case 6:
                        fieldbusTypeResult = SoftwareTexts.T_Fieldbus_EthernetIp;
                        fieldbusModuleResult = "10007361-000";
                        break;
                    default:
                        fieldbusTypeResult = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_UnbekannterFeldbus;
                        break;
                }

                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = fieldbusTypeResult,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });

                // The module entry appears only when a case set a module version; for types 1, 2
                // and unknown values it stays null.
                if (!string.IsNullOrWhiteSpace(fieldbusModuleResult))
                {
                    FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                    {
                        Name = fieldbusTypeResult + " Module",
                        Version = fieldbusModuleResult,
                        FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                    });
                }
            }
            if (sollMWG == 2 && sollPosEncoder == 4)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(2221, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMWG,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            // Interface value 1 is listed only for product types with separate data definitions
            // per variant and reads its own version object; value 2, below, needs no read and gets
            // a fixed version for either interface whatever the product type.
            if (_firmwareDeviceService.DeviceIdentType.MapToProductType().HasSeparateDataDefsPerVariant() && sollLLMInterface1 == 1)
            {
                // Both interface reads pass "Z131.130-001" as the third argument where the other
                // string reads pass an empty string.
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5576, DataObjectType.PRM, "Z131.130-001");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1Standard,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (_firmwareDeviceService.DeviceIdentType.MapToProductType().HasSeparateDataDefsPerVariant() && sollLLMInterface2 == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5739, DataObjectType.PRM, "Z131.130-001");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2Standard,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollLLMInterface1 == 2)
            {
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1BistableRelay,
                    Version = "Z116.2551-001",
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollLLMInterface2 == 2)
            {
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2BistableRelay,
                    Version = "Z116.2552-001",
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollLLMMctr == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5100, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMotorcontrol,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollLLMFQM == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5076, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMFQM,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            //Einzig in CC400 integriert 
            if (_firmwareDeviceService.DeviceIdentType.MapToProductType() == ProductType.CC400)
            {
                // The CC400 Base entry starts with a fixed version and takes the value of object
                // 5489 instead only when that object exists, is not empty and begins with Z in
                // either case; "z12" would be taken as it is, while "12" keeps the fixed version.
                string version = "Z132.394-001";
                if (_firmwareDeviceService.DataObjectExists("PRM_5489"))
                {
                    string possibleUserVersion = (await _firmwareDeviceService.ReadStringDataObjectValueAsync(5489, DataObjectType.PRM, "")).Value;
                    if (!string.IsNullOrEmpty(possibleUserVersion) && possibleUserVersion.ToUpper().StartsWith("Z"))
                        version = possibleUserVersion;
                }
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = "Base",
                    Version = version,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            // From here to the EOSS entry no cancellation check runs between reads; the next one
            // comes before the Bluetooth group.
            if (sollLLMOption == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5731, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMOption,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollLLMBatt == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5723, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMBatt,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollLLMDAInOut == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5786, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMDAInOut,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollD2InD3Out == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(6333, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMD2D3,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollSafetyLogic == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5780, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LogicSafety,
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            // Entries from here on use fixed English names instead of SoftwareTexts, so their
            // names are not localized.
            if (sollD6In115V == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(6347, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = "LLM D6In115V",
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollEOSS == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(5569, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = "EOSS",
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (sollBtModule == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(6443, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = "Bluetooth",
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollInOut24VExt == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(6528, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = "InOut24VExt",
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }
            if (sollCapacitorModule == 1)
            {
                FirmwareReadStringResult FirmwareReadStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(6555, DataObjectType.PRM, "");
                FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                {
                    Name = "Capacitor Module",
                    Version = FirmwareReadStringResult.Value,
                    FirmwareFileType = FirmwareFileType.None | FirmwareFileType.ControlledNonUpdated
                });
            }

            // A failed directory read yields an empty list, so no font entries are added and the
            // language entry is still read.
            List<string> fontFileNames = await ReadFontFileNames();
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;

            // Font entries carry the device path such as SETTINGS\FONT1.BIN, which
            // GetRelevantFiles compares with the package's font paths ignoring case.
            FirmwareFilesFileInfos.AddRange(fontFileNames.Select(fontFileName => new FirmwareFilesFileInfo()
            {
                FileNameRelativePath = fontFileName,
                Name = Path.GetFileName(fontFileName),
                FirmwareFileType = FirmwareFileType.Font
            }));

            // The language parameter is read as a string and must parse as an integer; a failed
            // read or non-numeric text adds no language entry, in which case GetRelevantFiles
            // keeps only package languages numbered 1 and 2.
            FirmwareReadStringResult physicalDeviceFirmwareLanguageStringResult = await _firmwareDeviceService.ReadStringDataObjectValueAsync(33, DataObjectType.PRM, "");
            if (cts.IsCancellationRequested) return FirmwareFilesFileInfos;
            if (physicalDeviceFirmwareLanguageStringResult.IsSuccess && int.TryParse(physicalDeviceFirmwareLanguageStringResult.Value, out var phyDevFirmwareLangInt))
            {
                string phyDevFirmwareLangText = null;
                // Number 0 is listed with the developer-texts label; other numbers are listed only
                // if IsDefined accepts them, and any other value adds nothing.
                if (phyDevFirmwareLangInt == 0)
                    phyDevFirmwareLangText = SoftwareTexts.T_FirmwareFilesVersInfo_DeveloperTexts;
                else if (phyDevFirmwareLangInt.IsDefined())
                {
                    var ci = phyDevFirmwareLangInt.GetCultureInfo();
                    // A regional culture is shown by its parent's name, so de-DE gives its parent
                    // de and the name German; a neutral culture such as de, whose parent is the
                    // invariant culture, gives its own name, also German.
                    phyDevFirmwareLangText = Equals(ci.Parent, System.Globalization.CultureInfo.InvariantCulture)
                        ? ci.EnglishName
                        : ci.Parent.EnglishName;
                }

                // The entry keeps the integer in Number, which GetRelevantFiles matches against
                // the package's language entries.
                if (phyDevFirmwareLangText != null)
                    FirmwareFilesFileInfos.Add(new FirmwareFilesFileInfo()
                    {
                        Name = phyDevFirmwareLangText,
                        Number = phyDevFirmwareLangInt,
                        FirmwareFileType = FirmwareFileType.Language
                    });
            }
            #endregion

            // The same return type carries both a complete list and a list cut short by
            // cancellation, so callers check the token to tell them apart.
            return FirmwareFilesFileInfos;
        }

        /// <summary>
        /// Build a firmwareUpdateContext that should contain everything needed for the update in this thread.
        /// </summary>
        /// <param name="firmwareFolderPath"></param>
        /// <param name="onlyRelevantFiles"></param>
        /// <returns></returns>
        public async Task<FirmwareUpdateContext> GetUpdateContextAsync(string firmwareFolderPath, bool onlyRelevantFiles, CancellationToken cts)
        {
            try
            {
                // The parser resolves the VERSINFO path from the given folder, and rootPath is the
                // directory holding that file, so every entry's relative path is resolved against
                // it during the transfer.
                var versInfoTxtFilePath = FirmwareFilesVersInfoParser.GetVersInfoFileNamePath(firmwareFolderPath);
                var versInfoFile = FirmwareFilesVersInfo.Create(versInfoTxtFilePath);
                var rootPath = Path.GetDirectoryName(versInfoTxtFilePath);
                List<FirmwareFilesFileInfo> firmwareInfos;
                // With false every package entry is kept whatever its IsSelected value, because
                // the transfer loop never looks at IsSelected; with true only the entries
                // GetRelevantFiles selects are kept.
                if (onlyRelevantFiles)
                {
                    // The product type comes from the package's VERSINFO, not from the device, and
                    // decides the ProductType.CC500 rule in GetRelevantFiles.
                    ProductType productType = versInfoFile.ProductType;
                    var relevantDeviceInfos = await GetRelevantFirmwareFilesFromDeviceAsync(cts);
                    // GetRelevantFiles sets IsSelected on the package's own entry objects, so the
                    // parsed versInfoFile put into the context carries the new flags as well.
                    firmwareInfos = GetRelevantFiles(productType, relevantDeviceInfos, versInfoFile.FirmwareFilesFileInfos);
                }
                else
                {
                    firmwareInfos = versInfoFile.FirmwareFilesFileInfos;
                }
                // The context holds everything the transfer needs, so the context-based
                // TransferFirmwareFilesAsync can run later without reading the device again.
                return new FirmwareUpdateContext()
                {
                    RootPath = rootPath,
                    VersInfoTxtFile = versInfoFile,
                    FirmwareFiles = firmwareInfos
                };
            }
            finally
            {
            }
        }
        #endregion

        #region static methods
        /// <summary>
        /// Updaters shall only install files within the VariantProduct range
        /// </summary>
        public static List<FirmwareFilesFileInfo> GetRelevantFiles(ProductType productType, List<FirmwareFilesFileInfo> relevantDeviceInfos, List<FirmwareFilesFileInfo> localFirmwareInfos)
        {
            try
            {
                // Returns a new list but sets IsSelected on every entry of localFirmwareInfos
                // whose type is Language, Font or BoardFirmware; entries of other types keep the
                // IsSelected they arrived with and are added only if it is already true.
                List<FirmwareFilesFileInfo> updaterfilteredFirmwareinfos = new();
                foreach (FirmwareFilesFileInfo localFile in localFirmwareInfos)
                {
                    switch (localFile.FirmwareFileType)
                    {
                        case FirmwareFileType.Language:
                            // A language is selected when the device reports the same number, and
                            // numbers 1 and 2 are always selected. Example: device language 7 with
                            // package languages 1, 2, 5 and 7 selects 1, 2 and 7.
                            localFile.IsSelected =
                                relevantDeviceInfos.Where(x => x.FirmwareFileType == FirmwareFileType.Language)
                                    .Any(x => x.Number == localFile.Number) ||
                                localFile.Number is 1 or 2;
                            break;

                        case FirmwareFileType.Font:
                            // A font is selected only when the device does not already list the
                            // same relative path, compared ignoring case: with SETTINGS\FONT1.BIN
                            // on the device, a package entry settings\font1.bin is skipped while
                            // SETTINGS\FONT2.BIN is kept. If the device font read failed, every
                            // package font is selected.
                            localFile.IsSelected = !relevantDeviceInfos.Where(x => x.FirmwareFileType == FirmwareFileType.Font)
                                    .Any(x => string.Equals(x.FileNameRelativePath, localFile.FileNameRelativePath, StringComparison.CurrentCultureIgnoreCase));
                            break;

                        case FirmwareFileType.BoardFirmware:
                            // The first term reduces to productType == CC500 or (IsLLMImageFile
                            // and a name containing MWG in any case), so for a CC500 package every
                            // board firmware file is selected; otherwise a file needs a device
                            // entry of type BoardFirmware with the same BoardId, ignoring case.
                            localFile.IsSelected =
                                !(productType != ProductType.CC500 && (!localFile.IsLLMImageFile || !localFile.Name.ToUpper().Contains("MWG"))) ||
                                relevantDeviceInfos.Where(x => x.FirmwareFileType == FirmwareFileType.BoardFirmware)
                                    .Any(x => string.Equals(x.BoardId, localFile.BoardId, StringComparison.CurrentCultureIgnoreCase));
                            break;
                    }

                    if (localFile.IsSelected)
                        updaterfilteredFirmwareinfos.Add(localFile);
                }

                return updaterfilteredFirmwareinfos;
            }
            finally
            {
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Clears and creates all the target folders for the firmware update process.
        /// </summary>
        /// <param name="folderNames">Folder names</param>
        /// <returns>Success?</returns>
        private async Task<bool> ClearAndCreateTargetFolders(IEnumerable<string> folderNames)
        {
            // The download folder is deleted, recreated, and then each subfolder is created inside
            // it, so the order cannot change. Every step passes CancellationToken.None, so only a
            // device error stops it, returning false at the first failure and leaving the folders
            // created so far.
            string deleteFolder = RenlanixView.DOWNLOAD_FOLDER_NAME;
            Log.Info("Try to delete {0}", deleteFolder);
            CommonResult result = await _firmwareDeviceService.WriteDeleteDirectoryAsync(deleteFolder);
            if (!CheckForErrorOrCancelResult(result, CancellationToken.None))
                return false;

            Log.Info("Try to create {0}", deleteFolder);
            result = await _firmwareDeviceService.WriteCreateDirectoryAsync(deleteFolder);
            if (!CheckForErrorOrCancelResult(result, CancellationToken.None))
                return false;
            Log.Info("{0} created", deleteFolder);

            foreach (string folderName in folderNames)
            {
                // Example: names LANG and FONTS give the device folders LANG and FONTS under the
                // download folder; an empty sequence leaves just the empty download folder.
                string folder = Path.Combine(deleteFolder, folderName);
                result = await _firmwareDeviceService.WriteCreateDirectoryAsync(folder);
                if (!CheckForErrorOrCancelResult(result, CancellationToken.None))
                    return false;
                Log.Info("{0} created", folder);
            }

            return true;
        }

      
        /// <summary>
        /// Logs and checks if the result is success
        /// </summary>
        /// <param name="errorMessage">Common result</param>
        /// <param name="cancelToken">Cancel token</param>
        /// <returns>If the result is success</returns>
        private bool CheckForErrorOrCancelResult(CommonResult errorMessage, CancellationToken cancelToken)
        {
            // A device error is checked before cancellation, so when both apply only the error is
            // logged; either case returns false and the caller stops.
            if (!errorMessage.IsSuccess)
            {
                Log.Warning("Error during firmware update for Device {device} {msg}", _firmwareDeviceService?.SerialNumber, errorMessage.ErrorMessage);
                return false;
            }

            // The token is checked after a successful call, so a cancellation requested during a
            // write that still succeeded stops the sequence here.
            if (cancelToken.IsCancellationRequested)
            {
                Log.Warning("Firmware update canceled for device: {device}", _firmwareDeviceService?.SerialNumber);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the Fontfiles with ist Foldername included in a List. When errors occur it returns an empty list.
        /// </summary>
        private async Task<List<string>> ReadFontFileNames()
        {
            // Only the entries the device lists for SETTINGS are examined.
            string fontFileDir = @"SETTINGS";

            var fontDirectoryInfoResult = await _firmwareDeviceService.ReadDirectoryInfoAsync(fontFileDir);

            if (!fontDirectoryInfoResult.IsSuccess)
            {
                Log.Warning("Could not read directory info for {0} on device {1}. Error: {2}", fontFileDir, _firmwareDeviceService?.SerialNumber, fontDirectoryInfoResult.ErrorMessage);
                return new List<string>();
            }

            // Keeps entries whose name contains FONT using string.Contains, which is
            // case-sensitive, and prefixes the folder: FONT1.BIN becomes SETTINGS\FONT1.BIN on
            // Windows, while font1.bin is left out.
            List<string> fileNames = fontDirectoryInfoResult.DirectoryInfo.DirectoryObjects
                .Where(x => x.Name.Contains("FONT"))
                .Select(x => Path.Combine(fontFileDir, x.Name))
                .ToList();

            return fileNames;
        }

        #endregion
    }
}
