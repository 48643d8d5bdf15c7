namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class SoftwareTexts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upload picture ähnelt.
        /// </summary>
        public static string T_FileUpload_UploadPicture_3990 {
            get {
                return ResourceManager.GetString("T_FileUpload_UploadPicture_3990", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upload type ähnelt.
        /// </summary>
        public static string T_FileUpload_UploadType_3984 {
            get {
                return ResourceManager.GetString("T_FileUpload_UploadType_3984", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upload / Delete ähnelt.
        /// </summary>
        public static string T_FileUpload_Upload_3989 {
            get {
                return ResourceManager.GetString("T_FileUpload_Upload_3989", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Attribute ähnelt.
        /// </summary>
        public static string T_FilterDialog_Attribute_717 {
            get {
                return ResourceManager.GetString("T_FilterDialog_Attribute_717", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Condition ähnelt.
        /// </summary>
        public static string T_FilterDialog_Condition_718 {
            get {
                return ResourceManager.GetString("T_FilterDialog_Condition_718", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Value ähnelt.
        /// </summary>
        public static string T_FilterDialog_Value_719 {
            get {
                return ResourceManager.GetString("T_FilterDialog_Value_719", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die activate filter ähnelt.
        /// </summary>
        public static string T_Filter_ActivateFilter_709 {
            get {
                return ResourceManager.GetString("T_Filter_ActivateFilter_709", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active ähnelt.
        /// </summary>
        public static string T_Filter_Active {
            get {
                return ResourceManager.GetString("T_Filter_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die If this is active (green), the filter function is usable. If it is red, the filter function is off ähnelt.
        /// </summary>
        public static string T_Filter_ActiveTip {
            get {
                return ResourceManager.GetString("T_Filter_ActiveTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alterable ähnelt.
        /// </summary>
        public static string T_Filter_Alterable {
            get {
                return ResourceManager.GetString("T_Filter_Alterable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die If this is set yellow not all entries are displayed. The list may be incomplete ähnelt.
        /// </summary>
        public static string T_Filter_AlterableTip {
            get {
                return ResourceManager.GetString("T_Filter_AlterableTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die define filter ähnelt.
        /// </summary>
        public static string T_Filter_DefineFilter_705 {
            get {
                return ResourceManager.GetString("T_Filter_DefineFilter_705", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die filter ähnelt.
        /// </summary>
        public static string T_Filter_Filter_704 {
            get {
                return ResourceManager.GetString("T_Filter_Filter_704", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die off ähnelt.
        /// </summary>
        public static string T_Filter_Off_707 {
            get {
                return ResourceManager.GetString("T_Filter_Off_707", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die on ähnelt.
        /// </summary>
        public static string T_Filter_On_706 {
            get {
                return ResourceManager.GetString("T_Filter_On_706", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Search term ähnelt.
        /// </summary>
        public static string T_Filter_SearchTerm_713 {
            get {
                return ResourceManager.GetString("T_Filter_SearchTerm_713", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} could not be found in {1} ähnelt.
        /// </summary>
        public static string T_Find_CouldNotBeFound_630 {
            get {
                return ResourceManager.GetString("T_Find_CouldNotBeFound_630", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restart Search ähnelt.
        /// </summary>
        public static string T_Find_Find_579 {
            get {
                return ResourceManager.GetString("T_Find_Find_579", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Find ähnelt.
        /// </summary>
        public static string T_Find_Find_580 {
            get {
                return ResourceManager.GetString("T_Find_Find_580", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The current config is not valid and can not be used! ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditorUserControlViewModel_TheCurrentConfigIsNotValid {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditorUserControlViewModel_TheCurrentConfigIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you want to save the current configuration before loading the new configuration? ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditorWindowViewModel_DoYouWantToSaveCurrentConfig {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditorWindowViewModel_DoYouWantToSaveCurrentConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Config changed ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_ConfigChanged {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_ConfigChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Config was loaded from {0} ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_ConfigLoadedFromFile {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_ConfigLoadedFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute Rules ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_ExecuteRules {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_ExecuteRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Info ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_Info {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Load Config ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_LoadConfig {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_LoadConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please, select Rule above! ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_PleaseSelectRule {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_PleaseSelectRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rules ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_Rules {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_Rules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not possible to select the same version twice ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_SameVersionError {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_SameVersionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save Config ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_SaveConfig {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_SaveConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Compatibility Editor ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_Title {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Versions ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityEditor_Versions {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityEditor_Versions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Compatibility Validator ähnelt.
        /// </summary>
        public static string T_FirmwareCompatibilityValidator_Title {
            get {
                return ResourceManager.GetString("T_FirmwareCompatibilityValidator_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blocked ähnelt.
        /// </summary>
        public static string T_FirmwareDescriptionWrapper_Blocked {
            get {
                return ResourceManager.GetString("T_FirmwareDescriptionWrapper_Blocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Released for production ähnelt.
        /// </summary>
        public static string T_FirmwareDescriptionWrapper_ReleasedForProduction {
            get {
                return ResourceManager.GetString("T_FirmwareDescriptionWrapper_ReleasedForProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Released for service ähnelt.
        /// </summary>
        public static string T_FirmwareDescriptionWrapper_ReleasedForService {
            get {
                return ResourceManager.GetString("T_FirmwareDescriptionWrapper_ReleasedForService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Undefined ähnelt.
        /// </summary>
        public static string T_FirmwareDescriptionWrapper_Undefined {
            get {
                return ResourceManager.GetString("T_FirmwareDescriptionWrapper_Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete folder with firmware? ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadManager_DeleteSelectedFirmware_551 {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadManager_DeleteSelectedFirmware_551", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware will be downloaded to directory {0}. ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadManager_DownloadFirmware_549 {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadManager_DownloadFirmware_549", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Download Manager ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadManager_FirmwareDownloadManager_546 {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadManager_FirmwareDownloadManager_546", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware file is being downloaded ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadManager_FirmwareIsBeingDownloade_552 {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadManager_FirmwareIsBeingDownloade_552", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware versions available for download: {0} ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadManager_FirmwareVersions_548 {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadManager_FirmwareVersions_548", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadManager_Firmware_547 {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadManager_Firmware_547", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unknown error occurred ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadViewModel_AnUnknownErrorOccurred {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadViewModel_AnUnknownErrorOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The available firmware versions are loaded ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadViewModel_TheAvailableFirmwareVersionsAreLoaded {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadViewModel_TheAvailableFirmwareVersionsAreLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The download of the firmware failed ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadViewModel_TheDownloadOfFirmwareFailed {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadViewModel_TheDownloadOfFirmwareFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected firmware files are downloaded ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadViewModel_TheSelecetedFirmwareFilesAreDownloaded {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadViewModel_TheSelecetedFirmwareFilesAreDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This device is not known ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadViewModel_ThisDeviceIsNotKnown {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadViewModel_ThisDeviceIsNotKnown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete local downloaded version ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_DeleteLocalDownloadedVersion {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_DeleteLocalDownloadedVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Local ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_Local {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_Local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There are no firmware versions for download available! ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_NoFirmwareVersionsAvailable {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_NoFirmwareVersionsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Released on ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_ReleasedOn {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_ReleasedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start download ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_StartDownload {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_StartDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_Status {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Download ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_TitleFirmwareDownload {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_TitleFirmwareDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Developer ähnelt.
        /// </summary>
        public static string T_FirmwareFilesVersInfo_DeveloperTexts {
            get {
                return ResourceManager.GetString("T_FirmwareFilesVersInfo_DeveloperTexts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select all ähnelt.
        /// </summary>
        public static string T_FirmwareGridControl_SelectAll {
            get {
                return ResourceManager.GetString("T_FirmwareGridControl_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel Update ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_CancleUpdate {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_CancleUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you really want to cancel the update? ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_DoYouWantToCancleUpdate {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_DoYouWantToCancleUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No data definitions were found in the folder! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_NoDatadefsWereFound {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_NoDatadefsWereFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You do not have the permission to download the firmware file to the specific folder! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_NoPermissionsToDownload {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_NoPermissionsToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No valid firmware folder selected! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_NoValidFirmwareFolderSelected {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_NoValidFirmwareFolderSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select firmware folder ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_SelectFirmwareFolder {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_SelectFirmwareFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Too many datadefinitions were found in the folder! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_SeveralDatadefsFound {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_SeveralDatadefsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die the folder path may not contain any special characters like # + % or other ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_TheFolderPathWasntFound {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_TheFolderPathWasntFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The found datadefinition has a name with more than 8 characters! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_TheFoundDatadefHasAnInvalidName {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_TheFoundDatadefHasAnInvalidName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Could not update the device! Firmware file is faulty. ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_TheSelectedFirmwareFileIsFaulty {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_TheSelectedFirmwareFileIsFaulty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An update to the selected firmware could not be executed! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_AnUpdateToTheSelectedFirmwareCouldNotBeExecuted {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_AnUpdateToTheSelectedFirmwareCouldNotBeExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connected hardware ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_ConnectedActuators {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_ConnectedActuators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folder ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_Folder {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manually selected ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_ManualSelected {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_ManualSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There are no firmware versions for download available for the selected device! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_NoVersionsAvailableText {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_NoVersionsAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unfortunately, you do not have permissions to download the firmware version! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_NoVersionsAvailableTextWithoutRights {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_NoVersionsAvailableTextWithoutRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die After update reset to Factory Settings ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_ResetAfterUpdate {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_ResetAfterUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file does not exist! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_TheFileDoesNotExist {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_TheFileDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The firmware version is not valid! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_TheFirmwareVersionIsNotValid {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_TheFirmwareVersionIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-mail address and password are not accepted. Please try again! ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_UnauthorizedExceptionText {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_UnauthorizedExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Bootloader ähnelt.
        /// </summary>
        public static string T_FirmwareManagerWindow_UpdateBootloader {
            get {
                return ResourceManager.GetString("T_FirmwareManagerWindow_UpdateBootloader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected firmware version is not valid ähnelt.
        /// </summary>
        public static string T_FirmwareManager_TheSelectedFirmwareVersionIsNotValid {
            get {
                return ResourceManager.GetString("T_FirmwareManager_TheSelectedFirmwareVersionIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die It is not valid to link own rule! ähnelt.
        /// </summary>
        public static string T_FirmwareRulePartLinkedRule_ItIsNotValidToLinkOwnRule {
            get {
                return ResourceManager.GetString("T_FirmwareRulePartLinkedRule_ItIsNotValidToLinkOwnRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rule cannot be selected because of ring dependency ähnelt.
        /// </summary>
        public static string T_FirmwareRulePartLinkedRule_RuleCannotBeSelectedBecauseOfRingDependency {
            get {
                return ResourceManager.GetString("T_FirmwareRulePartLinkedRule_RuleCannotBeSelectedBecauseOfRingDependency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rule cannot be selected because of wrong version ähnelt.
        /// </summary>
        public static string T_FirmwareRulePartLinkedRule_RuleCannotBeSelectedBecauseOfVersion {
            get {
                return ResourceManager.GetString("T_FirmwareRulePartLinkedRule_RuleCannotBeSelectedBecauseOfVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die All parameters were read ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_AllParamtersAreRead {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_AllParamtersAreRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An update to the selected firmware could not be executed ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_AnUpdateToSelectedFirmwareCouldNotBeExecuted {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_AnUpdateToSelectedFirmwareCouldNotBeExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_Cancel {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Would you like to cancel the saving of the firmware process. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_DoYouWantToCancelSavingOfFirmware {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_DoYouWantToCancelSavingOfFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware and hardware are not compatible ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_FirmwareAndHardwareAreNotCompatible {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_FirmwareAndHardwareAreNotCompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid values found in configuration! ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_InvalidValuesFoundInConfiguration {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_InvalidValuesFoundInConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No configuration file was found. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_NoConfigFileWasSelected {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_NoConfigFileWasSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No current firmware was found. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_NoCurrentProductCharacteristicsFound {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_NoCurrentProductCharacteristicsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select save folder ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_SaveFolder {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_SaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The datadefinition (firmware) could not be loaded. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_TheDatadefinitionCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_TheDatadefinitionCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The factory settings are saved. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_TheFactorySettingsAreSaved {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_TheFactorySettingsAreSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The firmware is copied to target folder. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_TheFirmwareIsCopiedToTargetFolder {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_TheFirmwareIsCopiedToTargetFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The firmware will be saved... ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_TheFirmwareWillBeSaved {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_TheFirmwareWillBeSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The log file is created and saved... ähnelt.
        /// </summary>
        public static string T_FirmwareSaveViewModel_TheLogFileIsCreatedAndSaved {
            get {
                return ResourceManager.GetString("T_FirmwareSaveViewModel_TheLogFileIsCreatedAndSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Attention! Complete content will be deleted and including sub directories ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_AttentionCompleteContentWillBeDeleted {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_AttentionCompleteContentWillBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create additional firmware for update bootloader to boot mode (min. firmware version: 2.2.1) ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_CreateAdditionalFirmwareForUpdateBootloader {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_CreateAdditionalFirmwareForUpdateBootloader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Replace settings with default settings ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_DefaultValues {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_DefaultValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save factory settings and firmware ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_ExchangeFactorySettingsAndFirmware {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_ExchangeFactorySettingsAndFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange only firmware ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_ExchangeOnlyFirmware {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_ExchangeOnlyFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Local filesystem ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_Filesystem {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_Filesystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die From already loaded settings ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_FromAlreadyLoadedSettings {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_FromAlreadyLoadedSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die From connected devices ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_FromConnectedDevices {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_FromConnectedDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die From ERP or PAS ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_FromErpOrPas {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_FromErpOrPas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die From file ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_FromFile {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_FromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please download records from server ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_PlaseDownloadRecordFromServer {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_PlaseDownloadRecordFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please select configuration file from list ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_PlaseSelectConfigurationFileFromList {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_PlaseSelectConfigurationFileFromList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please select a configuration profile for the actuator. ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_PleaseSelectAConfigForActuator {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_PleaseSelectAConfigForActuator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please select an already loaded configuration from list ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_PleaseSelectAnAlreadyLoadedConfigurationFromList {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_PleaseSelectAnAlreadyLoadedConfigurationFromList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please select device from list ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_PleaseSelectDeviceFromList {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_PleaseSelectDeviceFromList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you want to use the SD card several times? ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_QuestionUseSdCardSeveralTimes {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_QuestionUseSdCardSeveralTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Replace settings with default settings ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_ReplaceSettingsWithDefaultSettings {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_ReplaceSettingsWithDefaultSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SAVE FIRMWARE ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_SaveFirmware {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_SaveFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SD card ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_SdCard {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_SdCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select location ähnelt.
        /// </summary>
        public static string T_FirmwareSaveWindow_SelectLocation {
            get {
                return ResourceManager.GetString("T_FirmwareSaveWindow_SelectLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Download versions from webserver ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_DownloadVersionsFromWebserver {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_DownloadVersionsFromWebserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Image compression (proprietary) ist deprecated ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_ImageCompression {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_ImageCompression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manual selection of update path ist deprecated ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_ManualSelectionOfUpdatePath {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_ManualSelectionOfUpdatePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manual update ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_ManualUpdate {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_ManualUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Removes 0xff at the end of firmware image ist deprecated ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_Removes0xFFAtEndOfHighLevelImages {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_Removes0xFFAtEndOfHighLevelImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save current firmware on SD card or local filesystem ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_SaveCurrentFirmwareversionOnSdCardOrLocalFileSystem {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_SaveCurrentFirmwareversionOnSdCardOrLocalFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start update ähnelt.
        /// </summary>
        public static string T_FirmwareUpdateWindow_StartUpdate {
            get {
                return ResourceManager.GetString("T_FirmwareUpdateWindow_StartUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The AIR-file could not be found ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_AirFileNotFound {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_AirFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_Cancel {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Canceled ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_Canceled {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you want to cancel the current update? ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_CancelQuestion {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_CancelQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connected Hardware ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_ConnectedHardware {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_ConnectedHardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DownloadMode:  ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_DownloadMode {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_DownloadMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Application ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_DownloadModeApplication {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_DownloadModeApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die App over air ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_DownloadModeAppOverAir {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_DownloadModeAppOverAir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Boot hard ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_DownloadModeBootHard {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_DownloadModeBootHard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Boot soft ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_DownloadModeBootSoft {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_DownloadModeBootSoft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Download target: ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_DownloadTarget {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_DownloadTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set actuator to boot mode ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_EnterBootstrap {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_EnterBootstrap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update failed ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_Failed {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file name does not match a released firmware version ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_FileNameMismatch {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_FileNameMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected folder does not contain a valid firmware file ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_FileNotFound {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update steps have been successfully finished. ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_Finished {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Illegal selection! ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_IllegalSelection {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_IllegalSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} of {1} ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_ItemOfTotal {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_ItemOfTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No valid target ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_NoValidTarget {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_NoValidTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read hardware information ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_ReadHWInfo {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_ReadHWInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update of:  ähnelt.
        /// </summary>
        public static string T_FirmwareUpdate_UpdateOf {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_UpdateOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Update ähnelt.
        /// </summary>
        public static string T_Firmware_Update {
            get {
                return ResourceManager.GetString("T_Firmware_Update", resourceCulture);
            }
        }
        
        public static string T_FirstStepsWindow_DoNotShowThisAgain {
            get {
                return ResourceManager.GetString("T_FirstStepsWindow_DoNotShowThisAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die First steps with ALRINIA Control Data Tool ähnelt.
        /// </summary>
        public static string T_FirstStepsWindow_FirstStepsWithCdt {
            get {
                return ResourceManager.GetString("T_FirstStepsWindow_FirstStepsWithCdt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open video in browser ähnelt.
        /// </summary>
        public static string T_FirstStepsWindow_OpenVideoInBrowser {
            get {
                return ResourceManager.GetString("T_FirstStepsWindow_OpenVideoInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Caution, the following connection between CDT/ToolSuite and actuator is not configured: {0} ähnelt.
        /// </summary>
        public static string T_General_CautionTheFollowingConnectionBetweenCDTT_1243 {
            get {
                return ResourceManager.GetString("T_General_CautionTheFollowingConnectionBetweenCDTT_1243", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The COM-interface can not be selected since no such device is available! ähnelt.
        /// </summary>
        public static string T_General_COMInterfaceCannotBeSelectedSinceNoSuchD_786 {
            get {
                return ResourceManager.GetString("T_General_COMInterfaceCannotBeSelectedSinceNoSuchD_786", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SerialInterface error ähnelt.
        /// </summary>
        public static string T_General_SerialInterfaceError_785 {
            get {
                return ResourceManager.GetString("T_General_SerialInterfaceError_785", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generate PDF ähnelt.
        /// </summary>
        public static string T_GeneratePdf {
            get {
                return ResourceManager.GetString("T_GeneratePdf", resourceCulture);
            }
        }
    }
}
