namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class SoftwareTexts {

        public static string T_Location_Permission_Required_Title => ResourceManager.GetString("T_Location_Permission_Required_Title", resourceCulture);

        public static string T_LoggerService_PdmInvalidValueReceived => ResourceManager.GetString("T_LoggerService_PdmInvalidValueReceived", resourceCulture);
        
        public static string T_LoginAsync_TheCloudIsCurrentlyNotAvailable => ResourceManager.GetString("T_LoginAsync_TheCloudIsCurrentlyNotAvailable", resourceCulture);
        
        public static string T_LoginDialog_Authentification_105 => ResourceManager.GetString("T_LoginDialog_Authentification_105", resourceCulture);
        
        public static string T_LoginDialog_Cancel_120 => ResourceManager.GetString("T_LoginDialog_Cancel_120", resourceCulture);
        
        public static string T_LoginDialog_InvalidPassword_301 => ResourceManager.GetString("T_LoginDialog_InvalidPassword_301", resourceCulture);
        
        public static string T_LoginDialog_LoginError_300 => ResourceManager.GetString("T_LoginDialog_LoginError_300", resourceCulture);
        
        public static string T_LoginDialog_LoginFailed_118 => ResourceManager.GetString("T_LoginDialog_LoginFailed_118", resourceCulture);
        
        public static string T_LoginDialog_Login_106 => ResourceManager.GetString("T_LoginDialog_Login_106", resourceCulture);
        
        public static string T_LoginDialog_Ok_119 => ResourceManager.GetString("T_LoginDialog_Ok_119", resourceCulture);
        
        public static string T_LoginDialog_Password_108 => ResourceManager.GetString("T_LoginDialog_Password_108", resourceCulture);
        
        public static string T_LoginDialog_ResendVerificationMailSuccessful => ResourceManager.GetString("T_LoginDialog_ResendVerificationMailSuccessful", resourceCulture);
        
        public static string T_LoginDialog_User_107 => ResourceManager.GetString("T_LoginDialog_User_107", resourceCulture);
        
        public static string T_LoginView_UserLoginLocked => ResourceManager.GetString("T_LoginView_UserLoginLocked", resourceCulture);
        
        public static string T_LoginWindow_AutoLogin => ResourceManager.GetString("T_LoginWindow_AutoLogin", resourceCulture);
        
        public static string T_LoginWindow_ClickHereToRegister => ResourceManager.GetString("T_LoginWindow_ClickHereToRegister", resourceCulture);
        
        public static string T_LoginWindow_ForgotPassword => ResourceManager.GetString("T_LoginWindow_ForgotPassword", resourceCulture);
        
        public static string T_LoginWindow_ForMoreFunctionalityLogin => ResourceManager.GetString("T_LoginWindow_ForMoreFunctionalityLogin", resourceCulture);
        
        public static string T_LoginWindow_HidePassword => ResourceManager.GetString("T_LoginWindow_HidePassword", resourceCulture);
        
        public static string T_LoginWindow_Login => ResourceManager.GetString("T_LoginWindow_Login", resourceCulture);
        
        public static string T_LoginWindow_NoUserAccountYet => ResourceManager.GetString("T_LoginWindow_NoUserAccountYet", resourceCulture);
        
        public static string T_LoginWindow_Password => ResourceManager.GetString("T_LoginWindow_Password", resourceCulture);
        
        public static string T_LoginWindow_RememberMe => ResourceManager.GetString("T_LoginWindow_RememberMe", resourceCulture);
        
        public static string T_LoginWindow_RememberMeToolTip => ResourceManager.GetString("T_LoginWindow_RememberMeToolTip", resourceCulture);
        
        public static string T_LoginWindow_RequestNewConfirmationLink => ResourceManager.GetString("T_LoginWindow_RequestNewConfirmationLink", resourceCulture);
        
        public static string T_LoginWindow_SavePassword => ResourceManager.GetString("T_LoginWindow_SavePassword", resourceCulture);
        
        public static string T_LoginWindow_SaveUsername => ResourceManager.GetString("T_LoginWindow_SaveUsername", resourceCulture);
        
        public static string T_LoginWindow_ShowPasswordInPlainText => ResourceManager.GetString("T_LoginWindow_ShowPasswordInPlainText", resourceCulture);
        
        public static string T_LoginWindow_Username => ResourceManager.GetString("T_LoginWindow_Username", resourceCulture);
        
        public static string T_LoginWindow_UsernameOrPasswordIsInvalid => ResourceManager.GetString("T_LoginWindow_UsernameOrPasswordIsInvalid", resourceCulture);
        
        public static string T_Login_UserNameNotVerifiedLabel => ResourceManager.GetString("T_Login_UserNameNotVerifiedLabel", resourceCulture);
        
        public static string T_Login_UserNameNotVerifiedMessage => ResourceManager.GetString("T_Login_UserNameNotVerifiedMessage", resourceCulture);
        
        public static string T_LogOffAndStopSimulation => ResourceManager.GetString("T_LogOffAndStopSimulation", resourceCulture);
        
        public static string T_LogViewer_Backward_154 => ResourceManager.GetString("T_LogViewer_Backward_154", resourceCulture);
        
        public static string T_LogViewer_ClassID_144 => ResourceManager.GetString("T_LogViewer_ClassID_144", resourceCulture);
        
        public static string T_LogViewer_Classification_145 => ResourceManager.GetString("T_LogViewer_Classification_145", resourceCulture);
        
        public static string T_LogViewer_CodeID_146 => ResourceManager.GetString("T_LogViewer_CodeID_146", resourceCulture);
        
        public static string T_LogViewer_Code_147 => ResourceManager.GetString("T_LogViewer_Code_147", resourceCulture);
        
        public static string T_LogViewer_Data_148 => ResourceManager.GetString("T_LogViewer_Data_148", resourceCulture);
        
        public static string T_LogViewer_Date_180 => ResourceManager.GetString("T_LogViewer_Date_180", resourceCulture);
        
        public static string T_LogViewer_Forward_155 => ResourceManager.GetString("T_LogViewer_Forward_155", resourceCulture);
        
        public static string T_LogViewer_LogViewer_138 => ResourceManager.GetString("T_LogViewer_LogViewer_138", resourceCulture);
        
        public static string T_LogViewer_Number_149 => ResourceManager.GetString("T_LogViewer_Number_149", resourceCulture);
        
        public static string T_LogViewer_OpenFile_139 => ResourceManager.GetString("T_LogViewer_OpenFile_139", resourceCulture);
        
        public static string T_LogViewer_OrderNumber_182 => ResourceManager.GetString("T_LogViewer_OrderNumber_182", resourceCulture);
        
        public static string T_LogViewer_PageView_142 => ResourceManager.GetString("T_LogViewer_PageView_142", resourceCulture);
        
        public static string T_LogViewer_Print_141 => ResourceManager.GetString("T_LogViewer_Print_141", resourceCulture);
        
        public static string T_LogViewer_Report_151 => ResourceManager.GetString("T_LogViewer_Report_151", resourceCulture);
        
        public static string T_LogViewer_Save_140 => ResourceManager.GetString("T_LogViewer_Save_140", resourceCulture);
        
        public static string T_LogViewer_SerialNo_181 => ResourceManager.GetString("T_LogViewer_SerialNo_181", resourceCulture);
        
        public static string T_LogViewer_Time_143 => ResourceManager.GetString("T_LogViewer_Time_143", resourceCulture);
        
        public static string T_Log_Communication => ResourceManager.GetString("T_Log_Communication", resourceCulture);
        
        public static string T_LongTermMonitoring_AnErrorOccurredDuringImportNE_2191 => ResourceManager.GetString("T_LongTermMonitoring_AnErrorOccurredDuringImportNE_2191", resourceCulture);
        
        public static string T_LongTermMonitoring_AnErrorOccurredWhenCreatingTh_2171 => ResourceManager.GetString("T_LongTermMonitoring_AnErrorOccurredWhenCreatingTh_2171", resourceCulture);
        
        public static string T_LongTermMonitoring_AnErrorOccurredWhenDeletingTh_2170 => ResourceManager.GetString("T_LongTermMonitoring_AnErrorOccurredWhenDeletingTh_2170", resourceCulture);
        
        public static string T_LongTermMonitoring_AsALastStepSelectTheRangeToBe_2164 => ResourceManager.GetString("T_LongTermMonitoring_AsALastStepSelectTheRangeToBe_2164", resourceCulture);
        
        public static string T_LongTermMonitoring_Configure => ResourceManager.GetString("T_LongTermMonitoring_Configure", resourceCulture);
        
        public static string T_LongTermMonitoring_Created_2159 => ResourceManager.GetString("T_LongTermMonitoring_Created_2159", resourceCulture);
        
        public static string T_LongTermMonitoring_CreateLongtermRecording_870 => ResourceManager.GetString("T_LongTermMonitoring_CreateLongtermRecording_870", resourceCulture);
        
        public static string T_LongTermMonitoring_Create_2182 => ResourceManager.GetString("T_LongTermMonitoring_Create_2182", resourceCulture);

        public static string T_LongTermMonitoring_DataPointsWithinTheSelectedTi_2167 => ResourceManager.GetString("T_LongTermMonitoring_DataPointsWithinTheSelectedTi_2167", resourceCulture);
        
        public static string T_LongTermMonitoring_ErrorDescription_2172 => ResourceManager.GetString("T_LongTermMonitoring_ErrorDescription_2172", resourceCulture);
        
        public static string T_LongTermMonitoring_EventsAreBeingImportedPleaseW_2186 => ResourceManager.GetString("T_LongTermMonitoring_EventsAreBeingImportedPleaseW_2186", resourceCulture);
        
        public static string T_LongTermMonitoring_Events_2165 => ResourceManager.GetString("T_LongTermMonitoring_Events_2165", resourceCulture);
        
        public static string T_LongTermMonitoring_FileName_2158 => ResourceManager.GetString("T_LongTermMonitoring_FileName_2158", resourceCulture);
        
        public static string T_LongTermMonitoring_IfYouContinueAllFoldersAndFil_2169 => ResourceManager.GetString("T_LongTermMonitoring_IfYouContinueAllFoldersAndFil_2169", resourceCulture);
        
        public static string T_LongTermMonitoring_Importing_2187 => ResourceManager.GetString("T_LongTermMonitoring_Importing_2187", resourceCulture);
        
        public static string T_LongTermMonitoring_ImportOfLongtermRecording_852 => ResourceManager.GetString("T_LongTermMonitoring_ImportOfLongtermRecording_852", resourceCulture);
        
        public static string T_LongTermMonitoring_Import_2157 => ResourceManager.GetString("T_LongTermMonitoring_Import_2157", resourceCulture);
        
        public static string T_LongTermMonitoring_Import_2183 => ResourceManager.GetString("T_LongTermMonitoring_Import_2183", resourceCulture);
        
        public static string T_LongTermMonitoring_InTheNextStepSelectTheBaseDir_873 => ResourceManager.GetString("T_LongTermMonitoring_InTheNextStepSelectTheBaseDir_873", resourceCulture);
        
        public static string T_LongTermMonitoring_InTheNextStepSelectTheDirecto_2156 => ResourceManager.GetString("T_LongTermMonitoring_InTheNextStepSelectTheDirecto_2156", resourceCulture);
        
        public static string T_LongTermMonitoring_LongtermRecordingCouldNotBeSt_2177 => ResourceManager.GetString("T_LongTermMonitoring_LongtermRecordingCouldNotBeSt_2177", resourceCulture);
        
        public static string T_LongTermMonitoring_LongtermRecordingCouldNotBeTe_2179 => ResourceManager.GetString("T_LongTermMonitoring_LongtermRecordingCouldNotBeTe_2179", resourceCulture);
        
        public static string T_LongTermMonitoring_LongtermRecordingIsBeingAnaly_2188 => ResourceManager.GetString("T_LongTermMonitoring_LongtermRecordingIsBeingAnaly_2188", resourceCulture);
        
        public static string T_LongTermMonitoring_LongtermRecordingWasStarted_2175 => ResourceManager.GetString("T_LongTermMonitoring_LongtermRecordingWasStarted_2175", resourceCulture);
        
        public static string T_LongTermMonitoring_LongtermRecordingWasStopped_2178 => ResourceManager.GetString("T_LongTermMonitoring_LongtermRecordingWasStopped_2178", resourceCulture);
        
        public static string T_LongTermMonitoring_LongtermRecording_2176 => ResourceManager.GetString("T_LongTermMonitoring_LongtermRecording_2176", resourceCulture);
        
        public static string T_LongTermMonitoring_LtrCfgBinFileNotFound => ResourceManager.GetString("T_LongTermMonitoring_LtrCfgBinFileNotFound", resourceCulture);
        
        public static string T_LongTermMonitoring_LtrCfgLtrFileNotFound => ResourceManager.GetString("T_LongTermMonitoring_LtrCfgLtrFileNotFound", resourceCulture);
        
        public static string T_LongTermMonitoring_LtrcfgxmlFileNotFound_2162 => ResourceManager.GetString("T_LongTermMonitoring_LtrcfgxmlFileNotFound_2162", resourceCulture);
        
        public static string T_LongTermMonitoring_Modified_2160 => ResourceManager.GetString("T_LongTermMonitoring_Modified_2160", resourceCulture);
        
        public static string T_LongTermMonitoring_MoreThanLIMITEventsHaveOccurr_2189 => ResourceManager.GetString("T_LongTermMonitoring_MoreThanLIMITEventsHaveOccurr_2189", resourceCulture);
        
        public static string T_LongTermMonitoring_NoDataDefinitionsLoaded_2180 => ResourceManager.GetString("T_LongTermMonitoring_NoDataDefinitionsLoaded_2180", resourceCulture);
        
        public static string T_LongTermMonitoring_NoEventsHaveOccurredWithinThe_2168 => ResourceManager.GetString("T_LongTermMonitoring_NoEventsHaveOccurredWithinThe_2168", resourceCulture);
        
        public static string T_LongTermMonitoring_NoFileSelectedForImport_2161 => ResourceManager.GetString("T_LongTermMonitoring_NoFileSelectedForImport_2161", resourceCulture);
        
        public static string T_LongTermMonitoring_NoProecessDataDefinedAtLeastO_2181 => ResourceManager.GetString("T_LongTermMonitoring_NoProecessDataDefinedAtLeastO_2181", resourceCulture);
        
        public static string T_LongTermMonitoring_NoteAllAvailableDataOnTheSDCa_874 => ResourceManager.GetString("T_LongTermMonitoring_NoteAllAvailableDataOnTheSDCa_874", resourceCulture);
        
        public static string T_LongTermMonitoring_NoteByDoubleclickingTheFileNa_3915 => ResourceManager.GetString("T_LongTermMonitoring_NoteByDoubleclickingTheFileNa_3915", resourceCulture);
        
        public static string T_LongTermMonitoring_PleaseLimitTheRangeToMaximumL_2190 => ResourceManager.GetString("T_LongTermMonitoring_PleaseLimitTheRangeToMaximumL_2190", resourceCulture);
        
        public static string T_LongTermMonitoring_Recording => ResourceManager.GetString("T_LongTermMonitoring_Recording", resourceCulture);
        
        public static string T_LongTermMonitoring_SDCardCreated_861 => ResourceManager.GetString("T_LongTermMonitoring_SDCardCreated_861", resourceCulture);
        
        public static string T_LongTermMonitoring_SDCardWasSuccessfullyCreatedF_863 => ResourceManager.GetString("T_LongTermMonitoring_SDCardWasSuccessfullyCreatedF_863", resourceCulture);
        
        public static string T_LongTermMonitoring_SelectedPath_800 => ResourceManager.GetString("T_LongTermMonitoring_SelectedPath_800", resourceCulture);
        
        public static string T_LongTermMonitoring_SelectedTimeInterval_2166 => ResourceManager.GetString("T_LongTermMonitoring_SelectedTimeInterval_2166", resourceCulture);
        
        public static string T_LongTermMonitoring_SelectFolder_899 => ResourceManager.GetString("T_LongTermMonitoring_SelectFolder_899", resourceCulture);
        
        public static string T_LongTermMonitoring_SelectRepresentationRange_2163 => ResourceManager.GetString("T_LongTermMonitoring_SelectRepresentationRange_2163", resourceCulture);
        
        public static string T_LongTermMonitoring_SelectSDCard_872 => ResourceManager.GetString("T_LongTermMonitoring_SelectSDCard_872", resourceCulture);
        
        public static string T_LongTermMonitoring_SelectTheBaseDirectoryOfTheSD_2174 => ResourceManager.GetString("T_LongTermMonitoring_SelectTheBaseDirectoryOfTheSD_2174", resourceCulture);
        
        public static string T_LongTermMonitoring_StartAtConnectedActuatorContr_2184 => ResourceManager.GetString("T_LongTermMonitoring_StartAtConnectedActuatorContr_2184", resourceCulture);
        
        public static string T_LongTermMonitoring_Stop_2185 => ResourceManager.GetString("T_LongTermMonitoring_Stop_2185", resourceCulture);
        
        public static string T_LongTermMonitoring_TheSelectedDirectoryDoesNotCo_2173 => ResourceManager.GetString("T_LongTermMonitoring_TheSelectedDirectoryDoesNotCo_2173", resourceCulture);
        
        public static string T_LongTermMonitoring_ThisImportWizardAssistsYouToI_2155 => ResourceManager.GetString("T_LongTermMonitoring_ThisImportWizardAssistsYouToI_2155", resourceCulture);
        
        public static string T_LongTermMonitoring_ThisWizardAssistsYouToCreateA_871 => ResourceManager.GetString("T_LongTermMonitoring_ThisWizardAssistsYouToCreateA_871", resourceCulture);
        
        public static string T_LongTermRecording_NoCompatibleLtrFilesFound => ResourceManager.GetString("T_LongTermRecording_NoCompatibleLtrFilesFound", resourceCulture);

        public static string T_LowByte => ResourceManager.GetString("T_LowByte", resourceCulture);
        
        public static string T_MainControl_CloudPermissionsLoaded => ResourceManager.GetString("T_MainControl_CloudPermissionsLoaded", resourceCulture);
        
        public static string T_MainControl_DefaultPermissionsLoaded => ResourceManager.GetString("T_MainControl_DefaultPermissionsLoaded", resourceCulture);
        
        public static string T_MainControl_FilePermissionsLoaded => ResourceManager.GetString("T_MainControl_FilePermissionsLoaded", resourceCulture);
        
        public static string T_MainControl_NotLoggedInPermissionsLoaded => ResourceManager.GetString("T_MainControl_NotLoggedInPermissionsLoaded", resourceCulture);
        
        public static string T_MainControl_OfflinePermissionsLoaded => ResourceManager.GetString("T_MainControl_OfflinePermissionsLoaded", resourceCulture);
        
        public static string T_MainControl_SwitchToDefaultResolution => ResourceManager.GetString("T_MainControl_SwitchToDefaultResolution", resourceCulture);
        
        public static string T_MainControl_SwitchToFullScreen => ResourceManager.GetString("T_MainControl_SwitchToFullScreen", resourceCulture);
        
        public static string T_MainControl_ValidUntil => ResourceManager.GetString("T_MainControl_ValidUntil", resourceCulture);
        
        public static string T_MainLayoutControl_ConfigActuator => ResourceManager.GetString("T_MainLayoutControl_ConfigActuator", resourceCulture);
        
        public static string T_MainLayoutControl_FinishGlobalDataObjectSubscription => ResourceManager.GetString("T_MainLayoutControl_FinishGlobalDataObjectSubscription", resourceCulture);
        
        public static string T_MainLayoutControl_OverviewDataObjectSubscriptions => ResourceManager.GetString("T_MainLayoutControl_OverviewDataObjectSubscriptions", resourceCulture);
        
        public static string T_MainLayoutControl_ProductVariant => ResourceManager.GetString("T_MainLayoutControl_ProductVariant", resourceCulture);
        
        public static string T_MainLayoutControl_Version => ResourceManager.GetString("T_MainLayoutControl_Version", resourceCulture);
        
        public static string T_MainLayoutViewModel_DataDefInfoText => ResourceManager.GetString("T_MainLayoutViewModel_DataDefInfoText", resourceCulture);
        
        public static string T_MainLayoutViewModel_DoubleClickToOpen => ResourceManager.GetString("T_MainLayoutViewModel_DoubleClickToOpen", resourceCulture);
        
        public static string T_MainLayoutViewModel_MultipleSerialNnumbersFound => ResourceManager.GetString("T_MainLayoutViewModel_MultipleSerialNnumbersFound", resourceCulture);
        
        public static string T_MainLayoutViewModel_NoValuesInConfiguration => ResourceManager.GetString("T_MainLayoutViewModel_NoValuesInConfiguration", resourceCulture);

        public static string T_MainLayoutViewModel_OpenDeviceConfiguration_NoValidActuatorTypeFound => ResourceManager.GetString("T_MainLayoutViewModel_OpenDeviceConfiguration_NoValidActuatorTypeFound", resourceCulture);

        public static string T_MainLayoutViewModel_SubscrptionInstanceCounter => ResourceManager.GetString("T_MainLayoutViewModel_SubscrptionInstanceCounter", resourceCulture);
        
        public static string T_MainLayoutViewModel_SubscrptionTelegramCounter => ResourceManager.GetString("T_MainLayoutViewModel_SubscrptionTelegramCounter", resourceCulture);
        
        public static string T_MaintenanceInfo_100MaintenanceRequired_1100 => ResourceManager.GetString("T_MaintenanceInfo_100MaintenanceRequired_1100", resourceCulture);
        
        public static string T_MaintenanceInfo_DataSourceCDFFile_1119 => ResourceManager.GetString("T_MaintenanceInfo_DataSourceCDFFile_1119", resourceCulture);
        
        public static string T_MaintenanceInfo_DataSourceCDT_1118 => ResourceManager.GetString("T_MaintenanceInfo_DataSourceCDT_1118", resourceCulture);
        
        public static string T_MaintenanceInfo_DataSourceControls_1120 => ResourceManager.GetString("T_MaintenanceInfo_DataSourceControls_1120", resourceCulture);
        
        public static string T_MaintenanceInfo_DefinitelyResetMaintenanceFigure_1112 => ResourceManager.GetString("T_MaintenanceInfo_DefinitelyResetMaintenanceFigure_1112", resourceCulture);
        
        public static string T_MaintenanceInfo_DoYouActuallyWantToResetMaintena_3581 => ResourceManager.GetString("T_MaintenanceInfo_DoYouActuallyWantToResetMaintena_3581", resourceCulture);
        
        public static string T_MaintenanceInfo_Electronics_1105 => ResourceManager.GetString("T_MaintenanceInfo_Electronics_1105", resourceCulture);
        
        public static string T_MaintenanceInfo_Lubricant_1103 => ResourceManager.GetString("T_MaintenanceInfo_Lubricant_1103", resourceCulture);
        
        public static string T_MaintenanceInfo_MaintenanceData_1098 => ResourceManager.GetString("T_MaintenanceInfo_MaintenanceData_1098", resourceCulture);
        
        public static string T_MaintenanceInfo_MaintenanceFigure_1115 => ResourceManager.GetString("T_MaintenanceInfo_MaintenanceFigure_1115", resourceCulture);
        
        public static string T_MaintenanceInfo_MaintenanceInterval_3579 => ResourceManager.GetString("T_MaintenanceInfo_MaintenanceInterval_3579", resourceCulture);
        
        public static string T_MaintenanceInfo_MaintenanceStatus_1114 => ResourceManager.GetString("T_MaintenanceInfo_MaintenanceStatus_1114", resourceCulture);
        
        public static string T_MaintenanceInfo_Maintenance_1149 => ResourceManager.GetString("T_MaintenanceInfo_Maintenance_1149", resourceCulture);
        
        public static string T_MaintenanceInfo_Mechanics_3575 => ResourceManager.GetString("T_MaintenanceInfo_Mechanics_3575", resourceCulture);
        
        public static string T_MaintenanceInfo_MWG_1106 => ResourceManager.GetString("T_MaintenanceInfo_MWG_1106", resourceCulture);
        
        public static string T_MaintenanceInfo_NotAvailable_1121 => ResourceManager.GetString("T_MaintenanceInfo_NotAvailable_1121", resourceCulture);
        
        public static string T_MaintenanceInfo_OpenCDFFile_1116 => ResourceManager.GetString("T_MaintenanceInfo_OpenCDFFile_1116", resourceCulture);
        
        public static string T_MaintenanceInfo_Open_1096 => ResourceManager.GetString("T_MaintenanceInfo_Open_1096", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigureForElectro_1110 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigureForElectro_1110", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigureForLubrica_1108 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigureForLubrica_1108", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigureForMechani_3576 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigureForMechani_3576", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigureForMWG_1111 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigureForMWG_1111", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigureForReversi_1109 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigureForReversi_1109", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigureForSeals_1107 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigureForSeals_1107", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceFigure_1113 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceFigure_1113", resourceCulture);
        
        public static string T_MaintenanceInfo_ResetMaintenanceInterval_3580 => ResourceManager.GetString("T_MaintenanceInfo_ResetMaintenanceInterval_3580", resourceCulture);
        
        public static string T_MaintenanceInfo_Reset_1101 => ResourceManager.GetString("T_MaintenanceInfo_Reset_1101", resourceCulture);
        
        public static string T_MaintenanceInfo_ReversingContactor_1104 => ResourceManager.GetString("T_MaintenanceInfo_ReversingContactor_1104", resourceCulture);
        
        public static string T_MaintenanceInfo_SaveFigure_1097 => ResourceManager.GetString("T_MaintenanceInfo_SaveFigure_1097", resourceCulture);
        
        public static string T_MaintenanceInfo_Seals_1102 => ResourceManager.GetString("T_MaintenanceInfo_Seals_1102", resourceCulture);
        
        public static string T_MaintenanceInfo_UpdateMaintenanceData_1099 => ResourceManager.GetString("T_MaintenanceInfo_UpdateMaintenanceData_1099", resourceCulture);
        
        public static string T_MaintenanceViewModel_MaintenanceDataWillBeRead => ResourceManager.GetString("T_MaintenanceViewModel_MaintenanceDataWillBeRead", resourceCulture);
        
        public static string T_MainViewModel_AFieldbusMonitorCanNotBeOpened => ResourceManager.GetString("T_MainViewModel_AFieldbusMonitorCanNotBeOpened", resourceCulture);
    }
}
