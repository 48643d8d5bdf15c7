namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_RotationalSpeedProfiles_OperatingTimeProfile {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_OperatingTimeProfile", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_PleaseCorrectSettingsForShowingChart {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_PleaseCorrectSettingsForShowingChart", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_RotationalSpeedProfile {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_RotationalSpeedProfile", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_SaveToolTip {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_SaveToolTip", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_SupportPoint {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_SupportPoint", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_UseOneProfileForBothDirections {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_UseOneProfileForBothDirections", resourceCulture);
            }
        }
        
        public static string T_RSTX100_Category {
            get {
                return ResourceManager.GetString("T_RSTX100_Category", resourceCulture);
            }
        }
        
        public static string T_RSTX100_CurrentFile {
            get {
                return ResourceManager.GetString("T_RSTX100_CurrentFile", resourceCulture);
            }
        }
        
        public static string T_RSTX100_DeleteAllConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX100_DeleteAllConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX100_DeleteAllFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX100_DeleteAllFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX100_DeleteSelectedConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX100_DeleteSelectedConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX100_DeleteSelectedFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX100_DeleteSelectedFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX100_ElapsedTime {
            get {
                return ResourceManager.GetString("T_RSTX100_ElapsedTime", resourceCulture);
            }
        }
        
        public static string T_RSTX100_EstimatedTotalDuration {
            get {
                return ResourceManager.GetString("T_RSTX100_EstimatedTotalDuration", resourceCulture);
            }
        }
        
        public static string T_RSTX100_FirmwarePackageIsBeingTransferred {
            get {
                return ResourceManager.GetString("T_RSTX100_FirmwarePackageIsBeingTransferred", resourceCulture);
            }
        }
        
        public static string T_RSTX100_ManageFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX100_ManageFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX100_ParameterCount {
            get {
                return ResourceManager.GetString("T_RSTX100_ParameterCount", resourceCulture);
            }
        }
        
        public static string T_RSTX100_RefreshExistingConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX100_RefreshExistingConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX100_RefreshExistingFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX100_RefreshExistingFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX100_RemainingTime {
            get {
                return ResourceManager.GetString("T_RSTX100_RemainingTime", resourceCulture);
            }
        }
        
        public static string T_RSTX100_SelectAndTransferConfigFile {
            get {
                return ResourceManager.GetString("T_RSTX100_SelectAndTransferConfigFile", resourceCulture);
            }
        }
        
        public static string T_RSTX100_SelectAndTransferFirmwarePackage {
            get {
                return ResourceManager.GetString("T_RSTX100_SelectAndTransferFirmwarePackage", resourceCulture);
            }
        }
        
        public static string T_RSTX100_SelectLanguagePackagesToBeTransferred {
            get {
                return ResourceManager.GetString("T_RSTX100_SelectLanguagePackagesToBeTransferred", resourceCulture);
            }
        }
        
        public static string T_RSTX100_TotalFileSizeOfSelectedLanguagePackages {
            get {
                return ResourceManager.GetString("T_RSTX100_TotalFileSizeOfSelectedLanguagePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX100_TotalProgress {
            get {
                return ResourceManager.GetString("T_RSTX100_TotalProgress", resourceCulture);
            }
        }
        
        public static string T_RSTX100_TransferSpeed {
            get {
                return ResourceManager.GetString("T_RSTX100_TransferSpeed", resourceCulture);
            }
        }
        
        public static string T_RstxFileNameAllowedChars {
            get {
                return ResourceManager.GetString("T_RstxFileNameAllowedChars", resourceCulture);
            }
        }
        
        public static string T_RSTX_AnalyzingMemoryUsagePleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_AnalyzingMemoryUsagePleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_BatteryLevelInfo {
            get {
                return ResourceManager.GetString("T_RSTX_BatteryLevelInfo", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeleteAllConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeleteAllConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeleteAllFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeleteAllFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeleteAllSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeleteAllSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeletingSelectedConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeletingSelectedConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeletingSelectedFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeletingSelectedFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeletingSelectedSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeletingSelectedSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeletingSingleConfigFile {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeletingSingleConfigFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeletingSingleFirmwarePackage {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeletingSingleFirmwarePackage", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationDeletingSingleSnapshot {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationDeletingSingleSnapshot", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationMemoryCleanup {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationMemoryCleanup", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationOpenTransmittedSnapshotNow {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationOpenTransmittedSnapshotNow", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationSnapshotAlreadyTransmittedTransmitAgain {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationSnapshotAlreadyTransmittedTransmitAgain", resourceCulture);
            }
        }
        
        public static string T_RSTX_ConfirmationTransmitAgainHeader {
            get {
                return ResourceManager.GetString("T_RSTX_ConfirmationTransmitAgainHeader", resourceCulture);
            }
        }
        
        public static string T_RSTX_CopySelectedSnapshotsToLocalDirecory {
            get {
                return ResourceManager.GetString("T_RSTX_CopySelectedSnapshotsToLocalDirecory", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteAllConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteAllConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteAllConfigFilesFromRstx {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteAllConfigFilesFromRstx", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteAllFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteAllFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteAllSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteAllSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteAllSnapshotsFromRstx {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteAllSnapshotsFromRstx", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteConfigFile {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteConfigFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteFirmwarePackage {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteFirmwarePackage", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteSelectedConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteSelectedConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteSelectedSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteSelectedSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteSnapshot {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteSnapshot", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeleteSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_DeleteSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_DeletingSelectedFirmwarePackagesPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_DeletingSelectedFirmwarePackagesPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorCreatingDirectory {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorCreatingDirectory", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorNoFilenameGiven {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorNoFilenameGiven", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileDeletingAllConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileDeletingAllConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileDeletingAllFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileDeletingAllFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileDeletingAllSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileDeletingAllSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileDeletingDirectory {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileDeletingDirectory", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileDeletingFile {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileDeletingFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileListingSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileListingSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileReadingDirContentForSnapshotSize {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileReadingDirContentForSnapshotSize", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileReadingSnapshotMetadataFile {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileReadingSnapshotMetadataFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWhileTransferringFile {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWhileTransferringFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_ErrorWritingFile {
            get {
                return ResourceManager.GetString("T_RSTX_ErrorWritingFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_FileSystemPath {
            get {
                return ResourceManager.GetString("T_RSTX_FileSystemPath", resourceCulture);
            }
        }
        
        public static string T_RSTX_FileWithGivenFileNameAlreadyExists {
            get {
                return ResourceManager.GetString("T_RSTX_FileWithGivenFileNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string T_RSTX_FirmwareUpdatePackages {
            get {
                return ResourceManager.GetString("T_RSTX_FirmwareUpdatePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_ListingExistingConfigFilesPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_ListingExistingConfigFilesPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_ListingExistingFirmwarePackagesPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_ListingExistingFirmwarePackagesPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_ListingSnapshotsPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_ListingSnapshotsPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_ManageConfigFiles {
            get {
                return ResourceManager.GetString("T_RSTX_ManageConfigFiles", resourceCulture);
            }
        }
        
        public static string T_RSTX_ManageFirmwarePackages {
            get {
                return ResourceManager.GetString("T_RSTX_ManageFirmwarePackages", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoeryCleanupInProgressDeletingConfigsPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_MemoeryCleanupInProgressDeletingConfigsPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoeryCleanupInProgressDeletingFirmwarePackagesPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_MemoeryCleanupInProgressDeletingFirmwarePackagesPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoeryCleanupInProgressDeletingSnapshotsPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_MemoeryCleanupInProgressDeletingSnapshotsPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoryCleanup {
            get {
                return ResourceManager.GetString("T_RSTX_MemoryCleanup", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoryCleanupCompleted {
            get {
                return ResourceManager.GetString("T_RSTX_MemoryCleanupCompleted", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoryCleanupInProgressPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_MemoryCleanupInProgressPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_MemoryUsage {
            get {
                return ResourceManager.GetString("T_RSTX_MemoryUsage", resourceCulture);
            }
        }
        
        public static string T_RSTX_OpenDefaultSnapshotDirectory {
            get {
                return ResourceManager.GetString("T_RSTX_OpenDefaultSnapshotDirectory", resourceCulture);
            }
        }
        
        public static string T_RSTX_OpenSnapshot {
            get {
                return ResourceManager.GetString("T_RSTX_OpenSnapshot", resourceCulture);
            }
        }
        
        public static string T_RSTX_PleaseSelectElementsToDelete {
            get {
                return ResourceManager.GetString("T_RSTX_PleaseSelectElementsToDelete", resourceCulture);
            }
        }
        
        public static string T_RSTX_RefreshListingAvailableSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_RefreshListingAvailableSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_SelectedSnapshotsAreBeeingTransmittedPleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_SelectedSnapshotsAreBeeingTransmittedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_SelectLocalDirectoryForSavingSnapshots {
            get {
                return ResourceManager.GetString("T_RSTX_SelectLocalDirectoryForSavingSnapshots", resourceCulture);
            }
        }
        
        public static string T_RSTX_SizeOfSnapshot {
            get {
                return ResourceManager.GetString("T_RSTX_SizeOfSnapshot", resourceCulture);
            }
        }
        
        public static string T_RSTX_SnapshotManager {
            get {
                return ResourceManager.GetString("T_RSTX_SnapshotManager", resourceCulture);
            }
        }
        
        public static string T_RSTX_SnapshotManagerHeader {
            get {
                return ResourceManager.GetString("T_RSTX_SnapshotManagerHeader", resourceCulture);
            }
        }
        
        public static string T_RSTX_SnapshotMetadataFileDoesNotExist {
            get {
                return ResourceManager.GetString("T_RSTX_SnapshotMetadataFileDoesNotExist", resourceCulture);
            }
        }
        
        public static string T_RSTX_StartMemoryCleanup {
            get {
                return ResourceManager.GetString("T_RSTX_StartMemoryCleanup", resourceCulture);
            }
        }
        
        public static string T_RSTX_TransferringFirmwarePackagePleaseWait {
            get {
                return ResourceManager.GetString("T_RSTX_TransferringFirmwarePackagePleaseWait", resourceCulture);
            }
        }
        
        public static string T_RSTX_Transmitted {
            get {
                return ResourceManager.GetString("T_RSTX_Transmitted", resourceCulture);
            }
        }
        
        public static string T_RSTX_UploadConfigFile_ErrorParsingConfigFile {
            get {
                return ResourceManager.GetString("T_RSTX_UploadConfigFile_ErrorParsingConfigFile", resourceCulture);
            }
        }
        
        public static string T_RSTX_UsedMemory {
            get {
                return ResourceManager.GetString("T_RSTX_UsedMemory", resourceCulture);
            }
        }
        
        public static string T_RSTX_VersInfoNotFound {
            get {
                return ResourceManager.GetString("T_RSTX_VersInfoNotFound", resourceCulture);
            }
        }
        
        public static string T_RunsCounter {
            get {
                return ResourceManager.GetString("T_RunsCounter", resourceCulture);
            }
        }
        
        public static string T_Save {
            get {
                return ResourceManager.GetString("T_Save", resourceCulture);
            }
        }
        
        public static string T_SaveAsError_SelectedFileIsWriteProtectedOrUsedByAnotherProcess {
            get {
                return ResourceManager.GetString("T_SaveAsError_SelectedFileIsWriteProtectedOrUsedByAnotherProcess", resourceCulture);
            }
        }
        
        public static string T_SaveAsParameterization {
            get {
                return ResourceManager.GetString("T_SaveAsParameterization", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ActionClass_1206 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ActionClass_1206", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ActionType_1207 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ActionType_1207", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ConnectionFailed {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ConnectionFailed", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_EnterServiceOrderNumber_1214 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_EnterServiceOrderNumber_1214", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_InvalidServiceOrderNumber_1204 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_InvalidServiceOrderNumber_1204", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ParameterRecordCouldNotBeSave_1203 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ParameterRecordCouldNotBeSave_1203", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ParameterRecordIsWritten_1205 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ParameterRecordIsWritten_1205", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ParameterRecordSuccessfullySa_1202 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ParameterRecordSuccessfullySa_1202", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_PleaseCorrectSerialNumberAndT_1219 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_PleaseCorrectSerialNumberAndT_1219", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_SaveCurrentParameterRecordInP_1201 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_SaveCurrentParameterRecordInP_1201", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_SelectionActionTypeAndClass_1215 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_SelectionActionTypeAndClass_1215", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_SelectLocation_1216 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_SelectLocation_1216", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_SerialNumberIsNotInTheExpecte_1218 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_SerialNumberIsNotInTheExpecte_1218", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ServiceInput_1211 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ServiceInput_1211", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ServiceOrderNumber_1208 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ServiceOrderNumber_1208", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ServiceOutput_1210 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ServiceOutput_1210", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_ToSaveCurrentParameterRecordI_1213 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_ToSaveCurrentParameterRecordI_1213", resourceCulture);
            }
        }
        
        public static string T_SaveParameterInPAS_WriteParameterRecord_1209 {
            get {
                return ResourceManager.GetString("T_SaveParameterInPAS_WriteParameterRecord_1209", resourceCulture);
            }
        }
        
        public static string T_SaveSelectionAs {
            get {
                return ResourceManager.GetString("T_SaveSelectionAs", resourceCulture);
            }
        }
        
        public static string T_SaveSelectionAs_MinimumOfOneParameterMustBeSelectedError {
            get {
                return ResourceManager.GetString("T_SaveSelectionAs_MinimumOfOneParameterMustBeSelectedError", resourceCulture);
            }
        }
        
        public static string T_SaveTestfunctionParameterAndLayoutData {
            get {
                return ResourceManager.GetString("T_SaveTestfunctionParameterAndLayoutData", resourceCulture);
            }
        }
        
        public static string T_ScanHelp_ScanInstructions_3378 {
            get {
                return ResourceManager.GetString("T_ScanHelp_ScanInstructions_3378", resourceCulture);
            }
        }
        
        public static string T_ScanHelp_TheBarcodeIsLocatedInTheUpperRightCorne_3379 {
            get {
                return ResourceManager.GetString("T_ScanHelp_TheBarcodeIsLocatedInTheUpperRightCorne_3379", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_ClearHistoryList_3423 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_ClearHistoryList_3423", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_ClearList_3422 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_ClearList_3422", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_DoYouWantToSendTheExportedFile_3717 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_DoYouWantToSendTheExportedFile_3717", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_ExportiertNachPath_3716 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_ExportiertNachPath_3716", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_Export_3714 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_Export_3714", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_Export_3715 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_Export_3715", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_History_3421 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_History_3421", resourceCulture);
            }
        }
        
        public static string T_ScanHistoryScreen_SaveAsSerialNumberList_3920 {
            get {
                return ResourceManager.GetString("T_ScanHistoryScreen_SaveAsSerialNumberList_3920", resourceCulture);
            }
        }
        
        public static string T_ScannerScreen_ScanBarcode_3440 {
            get {
                return ResourceManager.GetString("T_ScannerScreen_ScanBarcode_3440", resourceCulture);
            }
        }
        
        public static string T_ScannerScreen_Scan_3884 {
            get {
                return ResourceManager.GetString("T_ScannerScreen_Scan_3884", resourceCulture);
            }
        }
        
        public static string T_SearchSettings {
            get {
                return ResourceManager.GetString("T_SearchSettings", resourceCulture);
            }
        }
        
        public static string T_SearchWindowViewModel_SearchForTextPending {
            get {
                return ResourceManager.GetString("T_SearchWindowViewModel_SearchForTextPending", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_AdditionalSearchIn {
            get {
                return ResourceManager.GetString("T_SearchWindow_AdditionalSearchIn", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_DeleteSearchTerm {
            get {
                return ResourceManager.GetString("T_SearchWindow_DeleteSearchTerm", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_Description {
            get {
                return ResourceManager.GetString("T_SearchWindow_Description", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_Designation {
            get {
                return ResourceManager.GetString("T_SearchWindow_Designation", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_ExactSearch {
            get {
                return ResourceManager.GetString("T_SearchWindow_ExactSearch", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_HelpTexts {
            get {
                return ResourceManager.GetString("T_SearchWindow_HelpTexts", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_Hit {
            get {
                return ResourceManager.GetString("T_SearchWindow_Hit", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_MatchCase {
            get {
                return ResourceManager.GetString("T_SearchWindow_MatchCase", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_MatchWholeWord {
            get {
                return ResourceManager.GetString("T_SearchWindow_MatchWholeWord", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_NoSearchScopeSelected {
            get {
                return ResourceManager.GetString("T_SearchWindow_NoSearchScopeSelected", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_ObjectIDs {
            get {
                return ResourceManager.GetString("T_SearchWindow_ObjectIDs", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_ResetSearchResults {
            get {
                return ResourceManager.GetString("T_SearchWindow_ResetSearchResults", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_Search {
            get {
                return ResourceManager.GetString("T_SearchWindow_Search", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchFor {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchFor", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchInMenu {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchInMenu", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchInValueLists {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchInValueLists", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchInValues {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchInValues", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchOptions {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchOptions", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchResults {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchResults", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_SearchScope {
            get {
                return ResourceManager.GetString("T_SearchWindow_SearchScope", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_StartSearch {
            get {
                return ResourceManager.GetString("T_SearchWindow_StartSearch", resourceCulture);
            }
        }
        
        public static string T_SearchWindow_Texts {
            get {
                return ResourceManager.GetString("T_SearchWindow_Texts", resourceCulture);
            }
        }
        
        public static string T_SelectDeviceFilesViewModel_SnapshotFiles {
            get {
                return ResourceManager.GetString("T_SelectDeviceFilesViewModel_SnapshotFiles", resourceCulture);
            }
        }
    }
}
