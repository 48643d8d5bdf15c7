namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_DeviceTypeSelectionWindow_TheActuatorCantBeDetectedPleaseChoose {
            get {
                return ResourceManager.GetString("T_DeviceTypeSelectionWindow_TheActuatorCantBeDetectedPleaseChoose", resourceCulture);
            }
        }
        
        public static string T_DeviceType_CanOnlyBeModifiedInOfflineMode_760 {
            get {
                return ResourceManager.GetString("T_DeviceType_CanOnlyBeModifiedInOfflineMode_760", resourceCulture);
            }
        }
        
        public static string T_DeviceType_DeviceType_657 {
            get {
                return ResourceManager.GetString("T_DeviceType_DeviceType_657", resourceCulture);
            }
        }
        
        public static string T_DeviceType_DisplaySelectionBoxForEachStart_758 {
            get {
                return ResourceManager.GetString("T_DeviceType_DisplaySelectionBoxForEachStart_758", resourceCulture);
            }
        }
        
        public static string T_DeviceType_SelectDeviceType_658 {
            get {
                return ResourceManager.GetString("T_DeviceType_SelectDeviceType_658", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelViewModel_PasswordTimeout {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelViewModel_PasswordTimeout", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelViewModel_TheSelectedUserLevelIsNotAllowedInSelectorRemote {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelViewModel_TheSelectedUserLevelIsNotAllowedInSelectorRemote", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelViewModel_Timeout {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelViewModel_Timeout", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelWindow_CommunicationDisturbed {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelWindow_CommunicationDisturbed", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelWindow_PasswordWrong {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelWindow_PasswordWrong", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelWindow_PleaseEnterDevicePassword {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelWindow_PleaseEnterDevicePassword", resourceCulture);
            }
        }
        
        public static string T_DeviceUserLevelWindow_Title {
            get {
                return ResourceManager.GetString("T_DeviceUserLevelWindow_Title", resourceCulture);
            }
        }
        
        public static string T_Diagramm_CollectiveSignals_1022 {
            get {
                return ResourceManager.GetString("T_Diagramm_CollectiveSignals_1022", resourceCulture);
            }
        }
        
        public static string T_Diagramm_Commands_1023 {
            get {
                return ResourceManager.GetString("T_Diagramm_Commands_1023", resourceCulture);
            }
        }
        
        public static string T_Diagramm_DisplayedTimeInterval_1021 {
            get {
                return ResourceManager.GetString("T_Diagramm_DisplayedTimeInterval_1021", resourceCulture);
            }
        }
        
        public static string T_Diagramm_OperationCommandsetpoint_1049 {
            get {
                return ResourceManager.GetString("T_Diagramm_OperationCommandsetpoint_1049", resourceCulture);
            }
        }
        
        public static string T_Diagramm_Parameter_1024 {
            get {
                return ResourceManager.GetString("T_Diagramm_Parameter_1024", resourceCulture);
            }
        }
        
        public static string T_Diagramm_ProcessDataSimulation_1025 {
            get {
                return ResourceManager.GetString("T_Diagramm_ProcessDataSimulation_1025", resourceCulture);
            }
        }
        
        public static string T_Diagramm_System_1026 {
            get {
                return ResourceManager.GetString("T_Diagramm_System_1026", resourceCulture);
            }
        }
        
        public static string T_DifferentVersionsDialog_DifferentVersions_255 {
            get {
                return ResourceManager.GetString("T_DifferentVersionsDialog_DifferentVersions_255", resourceCulture);
            }
        }
        
        public static string T_DifferentVersionsDialog_VerificationMustBeMadeWh_256 {
            get {
                return ResourceManager.GetString("T_DifferentVersionsDialog_VerificationMustBeMadeWh_256", resourceCulture);
            }
        }
        
        public static string T_DirectionSettingsControl_SupportPoints {
            get {
                return ResourceManager.GetString("T_DirectionSettingsControl_SupportPoints", resourceCulture);
            }
        }
        
        public static string T_DirectionViewModelSpeed_CurrentSollPosition {
            get {
                return ResourceManager.GetString("T_DirectionViewModelSpeed_CurrentSollPosition", resourceCulture);
            }
        }
        
        public static string T_Discard_Unsaved_Changes {
            get {
                return ResourceManager.GetString("T_Discard_Unsaved_Changes", resourceCulture);
            }
        }
        
        public static string T_Discovery_SearchNullText {
            get {
                return ResourceManager.GetString("T_Discovery_SearchNullText", resourceCulture);
            }
        }
        
        public static string T_DisplayAndInputOfParametersForTestfunction {
            get {
                return ResourceManager.GetString("T_DisplayAndInputOfParametersForTestfunction", resourceCulture);
            }
        }
        
        public static string T_DisplayBitsReversed {
            get {
                return ResourceManager.GetString("T_DisplayBitsReversed", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_AutomaticSavingIsActivatedD_3867 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_AutomaticSavingIsActivatedD_3867", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_AutomaticSaving_3866 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_AutomaticSaving_3866", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_ContinueDisplayOfMemoryText_3835 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_ContinueDisplayOfMemoryText_3835", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_DocumentNotFound_3436 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_DocumentNotFound_3436", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_DownloadInProgressPleaseWai_3425 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_DownloadInProgressPleaseWai_3425", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_FileSaved_3429 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_FileSaved_3429", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_NoteSomeDocumentsAreOnlyGen_3426 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_NoteSomeDocumentsAreOnlyGen_3426", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_OpenWith_3718 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_OpenWith_3718", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_OverwriteFile_3431 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_OverwriteFile_3431", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_PrintingFailedErrorDescript_3428 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_PrintingFailedErrorDescript_3428", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_Print_3433 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_Print_3433", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_SaveDocument_3435 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_SaveDocument_3435", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_SendViaEmail_3434 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_SendViaEmail_3434", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_TheDocumentCouldNotBeDownlo_3437 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_TheDocumentCouldNotBeDownlo_3437", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_TheDocumentIsNotAvailable_3427 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_TheDocumentIsNotAvailable_3427", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_TheFileAlreadyExistsShouldT_3432 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_TheFileAlreadyExistsShouldT_3432", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_TheFileWasSavedToFile_3430 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_TheFileWasSavedToFile_3430", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_TheInspectionCertificateCou_3438 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_TheInspectionCertificateCou_3438", resourceCulture);
            }
        }
        
        public static string T_DocumentViewerScreen_UnfortunatelyThereIsNo3DSol_3882 {
            get {
                return ResourceManager.GetString("T_DocumentViewerScreen_UnfortunatelyThereIsNo3DSol_3882", resourceCulture);
            }
        }
        
        public static string T_DownloadDocumentImpl_TheDocFILEPATHCantBeFoundOnServer {
            get {
                return ResourceManager.GetString("T_DownloadDocumentImpl_TheDocFILEPATHCantBeFoundOnServer", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_ADirectoryDirectoryAlr_3822 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_ADirectoryDirectoryAlr_3822", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_DeleteFile_3416 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_DeleteFile_3416", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_DeleteFolder_3417 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_DeleteFolder_3417", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_Documents_3414 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_Documents_3414", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_Documents_3415 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_Documents_3415", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_DoYouReallyWantToDelet_3418 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_DoYouReallyWantToDelet_3418", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_DoYouReallyWantToDelet_3419 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_DoYouReallyWantToDelet_3419", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_Overwrite_3820 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_Overwrite_3820", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_SelectedActionIsNotPer_3897 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_SelectedActionIsNotPer_3897", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_TheFileFileAlreadyExis_3824 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_TheFileFileAlreadyExis_3824", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_TheFolderDirectoryAlre_3825 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_TheFolderDirectoryAlre_3825", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_TheFolderInboxCannotBe_3885 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_TheFolderInboxCannotBe_3885", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_TheFolderNameDirectory_3823 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_TheFolderNameDirectory_3823", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_TheTargetDirectoryAlre_3819 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_TheTargetDirectoryAlre_3819", resourceCulture);
            }
        }
        
        public static string T_DownloadedDocumentsScreen_TheTargetDirectoryAlre_3821 {
            get {
                return ResourceManager.GetString("T_DownloadedDocumentsScreen_TheTargetDirectoryAlre_3821", resourceCulture);
            }
        }
        
        public static string T_Drive_Close {
            get {
                return ResourceManager.GetString("T_Drive_Close", resourceCulture);
            }
        }
        
        public static string T_Drive_Close_Slow {
            get {
                return ResourceManager.GetString("T_Drive_Close_Slow", resourceCulture);
            }
        }
        
        public static string T_Drive_Open {
            get {
                return ResourceManager.GetString("T_Drive_Open", resourceCulture);
            }
        }
        
        public static string T_Drive_Open_Slow {
            get {
                return ResourceManager.GetString("T_Drive_Open_Slow", resourceCulture);
            }
        }
        
        public static string T_DrvCommand_CLOSED_879 {
            get {
                return ResourceManager.GetString("T_DrvCommand_CLOSED_879", resourceCulture);
            }
        }
        
        public static string T_DrvCommand_OPEN_878 {
            get {
                return ResourceManager.GetString("T_DrvCommand_OPEN_878", resourceCulture);
            }
        }
        
        public static string T_DrvCommand_SETPOINT_877 {
            get {
                return ResourceManager.GetString("T_DrvCommand_SETPOINT_877", resourceCulture);
            }
        }
        
        public static string T_Duplicates {
            get {
                return ResourceManager.GetString("T_Duplicates", resourceCulture);
            }
        }
        
        public static string T_EDD_ALRINIAActuatorWithRENLANIX012_1224 {
            get {
                return ResourceManager.GetString("T_EDD_ALRINIAActuatorWithRENLANIX012_1224", resourceCulture);
            }
        }
        
        public static string T_EDD_AUMASGCSVCActuator_1223 {
            get {
                return ResourceManager.GetString("T_EDD_AUMASGCSVCActuator_1223", resourceCulture);
            }
        }
        
        public static string T_EDD_ALRINIA_1225 {
            get {
                return ResourceManager.GetString("T_EDD_ALRINIA_1225", resourceCulture);
            }
        }
        
        public static string T_EDD_Configuration_1230 {
            get {
                return ResourceManager.GetString("T_EDD_Configuration_1230", resourceCulture);
            }
        }
        
        public static string T_EDD_DeviceVersionDoesNotMatchEDDNoOnlineAccessPe_1241 {
            get {
                return ResourceManager.GetString("T_EDD_DeviceVersionDoesNotMatchEDDNoOnlineAccessPe_1241", resourceCulture);
            }
        }
        
        public static string T_EDD_DeviceVersionDoesNotMatchEDDReadAccessPermit_1240 {
            get {
                return ResourceManager.GetString("T_EDD_DeviceVersionDoesNotMatchEDDReadAccessPermit_1240", resourceCulture);
            }
        }
        
        public static string T_EDD_DeviceVersion_1238 {
            get {
                return ResourceManager.GetString("T_EDD_DeviceVersion_1238", resourceCulture);
            }
        }
        
        public static string T_EDD_Device_1233 {
            get {
                return ResourceManager.GetString("T_EDD_Device_1233", resourceCulture);
            }
        }
        
        public static string T_EDD_DiagnosticData_1232 {
            get {
                return ResourceManager.GetString("T_EDD_DiagnosticData_1232", resourceCulture);
            }
        }
        
        public static string T_EDD_EDDGenerator_1227 {
            get {
                return ResourceManager.GetString("T_EDD_EDDGenerator_1227", resourceCulture);
            }
        }
        
        public static string T_EDD_EDDVersion_1239 {
            get {
                return ResourceManager.GetString("T_EDD_EDDVersion_1239", resourceCulture);
            }
        }
        
        public static string T_EDD_ErrorMaximumValueExceeded_1236 {
            get {
                return ResourceManager.GetString("T_EDD_ErrorMaximumValueExceeded_1236", resourceCulture);
            }
        }
        
        public static string T_EDD_ErrorMinimumValueNotReached_1237 {
            get {
                return ResourceManager.GetString("T_EDD_ErrorMinimumValueNotReached_1237", resourceCulture);
            }
        }
        
        public static string T_EDD_PerMil_1229 {
            get {
                return ResourceManager.GetString("T_EDD_PerMil_1229", resourceCulture);
            }
        }
        
        public static string T_EDD_PleaseAssignSuitableEDDOrEDDBaseVersionWithi_1242 {
            get {
                return ResourceManager.GetString("T_EDD_PleaseAssignSuitableEDDOrEDDBaseVersionWithi_1242", resourceCulture);
            }
        }
        
        public static string T_EDD_ProcessComplete_1235 {
            get {
                return ResourceManager.GetString("T_EDD_ProcessComplete_1235", resourceCulture);
            }
        }
        
        public static string T_EDD_ProcessData_1231 {
            get {
                return ResourceManager.GetString("T_EDD_ProcessData_1231", resourceCulture);
            }
        }
        
        public static string T_EDD_ProcessRunning_1234 {
            get {
                return ResourceManager.GetString("T_EDD_ProcessRunning_1234", resourceCulture);
            }
        }
        
        public static string T_EDD_ProfibusProfileIdentNumber_1226 {
            get {
                return ResourceManager.GetString("T_EDD_ProfibusProfileIdentNumber_1226", resourceCulture);
            }
        }
        
        public static string T_EDD_RemoteControlActivationFailedPossibleReasonP_1248 {
            get {
                return ResourceManager.GetString("T_EDD_RemoteControlActivationFailedPossibleReasonP_1248", resourceCulture);
            }
        }
        
        public static string T_EDD_RemoteControlDeactivationFailed_1249 {
            get {
                return ResourceManager.GetString("T_EDD_RemoteControlDeactivationFailed_1249", resourceCulture);
            }
        }
        
        public static string T_EDD_RemoteControlIsNotEnabled_1252 {
            get {
                return ResourceManager.GetString("T_EDD_RemoteControlIsNotEnabled_1252", resourceCulture);
            }
        }
        
        public static string T_EDD_RemoteControlOnlyPossibleOnceSelectorSwitchI_1250 {
            get {
                return ResourceManager.GetString("T_EDD_RemoteControlOnlyPossibleOnceSelectorSwitchI_1250", resourceCulture);
            }
        }
        
        public static string T_EDD_SupportedDeviceVersion_2153 {
            get {
                return ResourceManager.GetString("T_EDD_SupportedDeviceVersion_2153", resourceCulture);
            }
        }
        
        public static string T_EDD_TerminateRemoteControl_1251 {
            get {
                return ResourceManager.GetString("T_EDD_TerminateRemoteControl_1251", resourceCulture);
            }
        }
        
        public static string T_EDD_VersionOfGeneratingEDDGenerator_1228 {
            get {
                return ResourceManager.GetString("T_EDD_VersionOfGeneratingEDDGenerator_1228", resourceCulture);
            }
        }
        
        public static string T_EDD_VersionOrVersionBranchOfDeviceCompatibleToDe_2154 {
            get {
                return ResourceManager.GetString("T_EDD_VersionOrVersionBranchOfDeviceCompatibleToDe_2154", resourceCulture);
            }
        }
        
        public static string T_Edit {
            get {
                return ResourceManager.GetString("T_Edit", resourceCulture);
            }
        }
        
        public static string T_Edit_GenerateDataRecordFromSelection_698 {
            get {
                return ResourceManager.GetString("T_Edit_GenerateDataRecordFromSelection_698", resourceCulture);
            }
        }
        
        public static string T_EnterPin {
            get {
                return ResourceManager.GetString("T_EnterPin", resourceCulture);
            }
        }
        
        public static string T_EnterPin_Description {
            get {
                return ResourceManager.GetString("T_EnterPin_Description", resourceCulture);
            }
        }
        
        public static string T_EnterUnlockCodeViewModel_TheFunctionCouldNotBeUnlockedPleaseTryAgain {
            get {
                return ResourceManager.GetString("T_EnterUnlockCodeViewModel_TheFunctionCouldNotBeUnlockedPleaseTryAgain", resourceCulture);
            }
        }
        
        public static string T_EnterUnlockCodeWindow_Unlock {
            get {
                return ResourceManager.GetString("T_EnterUnlockCodeWindow_Unlock", resourceCulture);
            }
        }
        
        public static string T_EnterUnlockCode_EnterParameterValue {
            get {
                return ResourceManager.GetString("T_EnterUnlockCode_EnterParameterValue", resourceCulture);
            }
        }
        
        public static string T_EnumPointMetaData_ElementWasntFound {
            get {
                return ResourceManager.GetString("T_EnumPointMetaData_ElementWasntFound", resourceCulture);
            }
        }
        
        public static string T_ERPCharacteristicsViewModel_ProductCharacteristics {
            get {
                return ResourceManager.GetString("T_ERPCharacteristicsViewModel_ProductCharacteristics", resourceCulture);
            }
        }
        
        public static string T_ERPCharacteristicsWindow_Current {
            get {
                return ResourceManager.GetString("T_ERPCharacteristicsWindow_Current", resourceCulture);
            }
        }
        
        public static string T_ERPCharacteristicsWindow_Delivery {
            get {
                return ResourceManager.GetString("T_ERPCharacteristicsWindow_Delivery", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadViewModel_NoArticlesFound {
            get {
                return ResourceManager.GetString("T_ERPDownloadViewModel_NoArticlesFound", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadViewModel_OrderSpecificDataSetERP {
            get {
                return ResourceManager.GetString("T_ERPDownloadViewModel_OrderSpecificDataSetERP", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadViewModel_OrderSpecificDataSetPAS {
            get {
                return ResourceManager.GetString("T_ERPDownloadViewModel_OrderSpecificDataSetPAS", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadViewModel_TheDatasetCouldntBeLoaded {
            get {
                return ResourceManager.GetString("T_ERPDownloadViewModel_TheDatasetCouldntBeLoaded", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadViewModel_TheSerialOrOrdernumberWasntFound {
            get {
                return ResourceManager.GetString("T_ERPDownloadViewModel_TheSerialOrOrdernumberWasntFound", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_BrowseIFS {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_BrowseIFS", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_Created {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_Created", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_FoundDatasets {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_FoundDatasets", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_LoadFromServer {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_LoadFromServer", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_MatchingSerialNoToOrderNo {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_MatchingSerialNoToOrderNo", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_MeasureValues {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_MeasureValues", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_ProductCharacteristics {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_ProductCharacteristics", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_ProductCharacteristicsOrderPos {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_ProductCharacteristicsOrderPos", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_SerialOrOrderNo {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_SerialOrOrderNo", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_ServiceOrder {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_ServiceOrder", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_ShowConfigParamsFromServer {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_ShowConfigParamsFromServer", resourceCulture);
            }
        }
        
        public static string T_ERPDownloadWindow_ShowProductCharacteristics {
            get {
                return ResourceManager.GetString("T_ERPDownloadWindow_ShowProductCharacteristics", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_DatadefinitionDifferentContinue {
            get {
                return ResourceManager.GetString("T_ERPDownload_DatadefinitionDifferentContinue", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_ProductCharacteristicsArticle {
            get {
                return ResourceManager.GetString("T_ERPDownload_ProductCharacteristicsArticle", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_ProductCharacteristicsOrderPosition {
            get {
                return ResourceManager.GetString("T_ERPDownload_ProductCharacteristicsOrderPosition", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_OrderPositions {
            get {
                return ResourceManager.GetString("T_ERPDownload_OrderPositions", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_NoProductCharactFoundForArticle {
            get {
                return ResourceManager.GetString("T_ERPDownload_NoProductCharactFoundForArticle", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_NoDatasetsFoundForArticle {
            get {
                return ResourceManager.GetString("T_ERPDownload_NoDatasetsFoundForArticle", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_NoRelevantArticlesFound {
            get {
                return ResourceManager.GetString("T_ERPDownload_NoRelevantArticlesFound", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_NoRelevantOrderPositionsFound {
            get {
                return ResourceManager.GetString("T_ERPDownload_NoRelevantOrderPositionsFound", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_RelevantArticles {
            get {
                return ResourceManager.GetString("T_ERPDownload_RelevantArticles", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_SelectedArticle {
            get {
                return ResourceManager.GetString("T_ERPDownload_SelectedArticle", resourceCulture);
            }
        }
        
        public static string T_ERPDownload_ServerNotAvailable {
            get {
                return ResourceManager.GetString("T_ERPDownload_ServerNotAvailable", resourceCulture);
            }
        }
        
        public static string T_ERPValuesWindow_ValuesCount {
            get {
                return ResourceManager.GetString("T_ERPValuesWindow_ValuesCount", resourceCulture);
            }
        }
        
        public static string T_Error {
            get {
                return ResourceManager.GetString("T_Error", resourceCulture);
            }
        }
        
        public static string T_ErrorDetails {
            get {
                return ResourceManager.GetString("T_ErrorDetails", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_AnApplicationErrorHasOccuredSeeDetails {
            get {
                return ResourceManager.GetString("T_ErrorDialog_AnApplicationErrorHasOccuredSeeDetails", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_AppDomain {
            get {
                return ResourceManager.GetString("T_ErrorDialog_AppDomain", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_Application {
            get {
                return ResourceManager.GetString("T_ErrorDialog_Application", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_ApplicationError {
            get {
                return ResourceManager.GetString("T_ErrorDialog_ApplicationError", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_Assembly {
            get {
                return ResourceManager.GetString("T_ErrorDialog_Assembly", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_Class {
            get {
                return ResourceManager.GetString("T_ErrorDialog_Class", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_DotNetFramework {
            get {
                return ResourceManager.GetString("T_ErrorDialog_DotNetFramework", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_Exception {
            get {
                return ResourceManager.GetString("T_ErrorDialog_Exception", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_Function {
            get {
                return ResourceManager.GetString("T_ErrorDialog_Function", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_General {
            get {
                return ResourceManager.GetString("T_ErrorDialog_General", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_MailToALRINIA {
            get {
                return ResourceManager.GetString("T_ErrorDialog_MailToALRINIA", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_OpenReport {
            get {
                return ResourceManager.GetString("T_ErrorDialog_OpenReport", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_OperatingSystem {
            get {
                return ResourceManager.GetString("T_ErrorDialog_OperatingSystem", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_StackTrace {
            get {
                return ResourceManager.GetString("T_ErrorDialog_StackTrace", resourceCulture);
            }
        }
        
        public static string T_ErrorDialog_StartupLocation {
            get {
                return ResourceManager.GetString("T_ErrorDialog_StartupLocation", resourceCulture);
            }
        }
        
        public static string T_Errors_DataRecordAlreadyExists_115 {
            get {
                return ResourceManager.GetString("T_Errors_DataRecordAlreadyExists_115", resourceCulture);
            }
        }
        
        public static string T_Errors_NoDataRecordsAvailable_87 {
            get {
                return ResourceManager.GetString("T_Errors_NoDataRecordsAvailable_87", resourceCulture);
            }
        }
        
        public static string T_Errors_PleaseEnterAClearDeviceName_116 {
            get {
                return ResourceManager.GetString("T_Errors_PleaseEnterAClearDeviceName_116", resourceCulture);
            }
        }
        
        public static string T_Error_Details_355 {
            get {
                return ResourceManager.GetString("T_Error_Details_355", resourceCulture);
            }
        }
        
        public static string T_Error_Error_353 {
            get {
                return ResourceManager.GetString("T_Error_Error_353", resourceCulture);
            }
        }
        
        public static string T_Error_Exit_356 {
            get {
                return ResourceManager.GetString("T_Error_Exit_356", resourceCulture);
            }
        }
    }
}
