namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_MainViewModel_ConnectionOfFieldbusCanNotBeEstablished {
            get {
                return ResourceManager.GetString("T_MainViewModel_ConnectionOfFieldbusCanNotBeEstablished", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_DuringLoadingCdtlicAnErrorOccurred {
            get {
                return ResourceManager.GetString("T_MainViewModel_DuringLoadingCdtlicAnErrorOccurred", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_FileWasntFound {
            get {
                return ResourceManager.GetString("T_MainViewModel_FileWasntFound", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_NoExtendedOfflinePermissionsCanBeFound {
            get {
                return ResourceManager.GetString("T_MainViewModel_NoExtendedOfflinePermissionsCanBeFound", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_OfflinePermissionsAreLoadedSuccessfull {
            get {
                return ResourceManager.GetString("T_MainViewModel_OfflinePermissionsAreLoadedSuccessfull", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_OpenPermissions {
            get {
                return ResourceManager.GetString("T_MainViewModel_OpenPermissions", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_SaveParmissions {
            get {
                return ResourceManager.GetString("T_MainViewModel_SaveParmissions", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_TheLicenseFileIsntValidAnymore {
            get {
                return ResourceManager.GetString("T_MainViewModel_TheLicenseFileIsntValidAnymore", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_TheLicenseFileWasntActivatedInTime {
            get {
                return ResourceManager.GetString("T_MainViewModel_TheLicenseFileWasntActivatedInTime", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_TheLicenseWasActivatedOnAnotherComputerAlready {
            get {
                return ResourceManager.GetString("T_MainViewModel_TheLicenseWasActivatedOnAnotherComputerAlready", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_UpdateCheckPleaseWait {
            get {
                return ResourceManager.GetString("T_MainViewModel_UpdateCheckPleaseWait", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_YourAreAlreadyConnectedToDevice {
            get {
                return ResourceManager.GetString("T_MainViewModel_YourAreAlreadyConnectedToDevice", resourceCulture);
            }
        }
        
        public static string T_MainViewModel_YourAreNotConToInternetOfflinePermissionsAreLoaded {
            get {
                return ResourceManager.GetString("T_MainViewModel_YourAreNotConToInternetOfflinePermissionsAreLoaded", resourceCulture);
            }
        }
        
        public static string T_MainWindow_ComparisonOfEntries_711 {
            get {
                return ResourceManager.GetString("T_MainWindow_ComparisonOfEntries_711", resourceCulture);
            }
        }
        
        public static string T_MainWindow_Rows_712 {
            get {
                return ResourceManager.GetString("T_MainWindow_Rows_712", resourceCulture);
            }
        }
        
        public static string T_Manufacturing {
            get {
                return ResourceManager.GetString("T_Manufacturing", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_GAPUpdateFactor_648 {
            get {
                return ResourceManager.GetString("T_MasterParameter_GAPUpdateFactor_648", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_HighestStationAddress_649 {
            get {
                return ResourceManager.GetString("T_MasterParameter_HighestStationAddress_649", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_MasterAddress_651 {
            get {
                return ResourceManager.GetString("T_MasterParameter_MasterAddress_651", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_MaxRetryLimit_650 {
            get {
                return ResourceManager.GetString("T_MasterParameter_MaxRetryLimit_650", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_MaxStationDelay_645 {
            get {
                return ResourceManager.GetString("T_MasterParameter_MaxStationDelay_645", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_MinStationDelay_644 {
            get {
                return ResourceManager.GetString("T_MasterParameter_MinStationDelay_644", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_ProfibusDPMasterParameter_652 {
            get {
                return ResourceManager.GetString("T_MasterParameter_ProfibusDPMasterParameter_652", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_SetupTime_646 {
            get {
                return ResourceManager.GetString("T_MasterParameter_SetupTime_646", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_SlotTime_643 {
            get {
                return ResourceManager.GetString("T_MasterParameter_SlotTime_643", resourceCulture);
            }
        }
        
        public static string T_MasterParameter_TargetRotationTime_647 {
            get {
                return ResourceManager.GetString("T_MasterParameter_TargetRotationTime_647", resourceCulture);
            }
        }
        
        public static string T_Meldungen_DifferentDeviceTypes_1145 {
            get {
                return ResourceManager.GetString("T_Meldungen_DifferentDeviceTypes_1145", resourceCulture);
            }
        }
        
        public static string T_Meldungen_TypeOfDataRecordToBeLoaded_1147 {
            get {
                return ResourceManager.GetString("T_Meldungen_TypeOfDataRecordToBeLoaded_1147", resourceCulture);
            }
        }
        
        public static string T_Meldungen_TypeOfLoadedDataDefinitions_1146 {
            get {
                return ResourceManager.GetString("T_Meldungen_TypeOfLoadedDataDefinitions_1146", resourceCulture);
            }
        }
        
        public static string T_MenuIsBeinLoadedPleaseWait {
            get {
                return ResourceManager.GetString("T_MenuIsBeinLoadedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_MenuItem_MainMenu {
            get {
                return ResourceManager.GetString("T_MenuItem_MainMenu", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_AboutCDT_35 {
            get {
                return ResourceManager.GetString("T_MenuStrip_AboutCDT_35", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_AcceptDataRecord_433 {
            get {
                return ResourceManager.GetString("T_MenuStrip_AcceptDataRecord_433", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_AssetManagement_1150 {
            get {
                return ResourceManager.GetString("T_MenuStrip_AssetManagement_1150", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ALRINIACloud_4520 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ALRINIACloud_4520", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ALRINIAMovies_908 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ALRINIAMovies_908", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Autostart_670 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Autostart_670", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_CalculateEnableCode_929 {
            get {
                return ResourceManager.GetString("T_MenuStrip_CalculateEnableCode_929", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Cascade_32 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Cascade_32", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Characteristics_1152 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Characteristics_1152", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_CloseAll_24 {
            get {
                return ResourceManager.GetString("T_MenuStrip_CloseAll_24", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Close_23 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Close_23", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Commissioning_103 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Commissioning_103", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_CompareSettings_733 {
            get {
                return ResourceManager.GetString("T_MenuStrip_CompareSettings_733", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ConsistencyTest_680 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ConsistencyTest_680", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_CreateSnapshot_1165 {
            get {
                return ResourceManager.GetString("T_MenuStrip_CreateSnapshot_1165", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_CreateStandardDataRecord_88 {
            get {
                return ResourceManager.GetString("T_MenuStrip_CreateStandardDataRecord_88", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_DatabaseManagement_28 {
            get {
                return ResourceManager.GetString("T_MenuStrip_DatabaseManagement_28", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Database_13 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Database_13", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_DisplayCharacteristics_606 {
            get {
                return ResourceManager.GetString("T_MenuStrip_DisplayCharacteristics_606", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_DisplayOrderDataSheet_1048 {
            get {
                return ResourceManager.GetString("T_MenuStrip_DisplayOrderDataSheet_1048", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_DisplayWiringDiagram_611 {
            get {
                return ResourceManager.GetString("T_MenuStrip_DisplayWiringDiagram_611", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Edit_11 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Edit_11", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Edit_131 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Edit_131", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_EnableFunction_930 {
            get {
                return ResourceManager.GetString("T_MenuStrip_EnableFunction_930", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_EventReport_1151 {
            get {
                return ResourceManager.GetString("T_MenuStrip_EventReport_1151", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Exit_281 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Exit_281", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ExportDataRecord_86 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ExportDataRecord_86", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_File_10 {
            get {
                return ResourceManager.GetString("T_MenuStrip_File_10", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_File_82 {
            get {
                return ResourceManager.GetString("T_MenuStrip_File_82", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Find_577 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Find_577", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_FirmwareDownloadManager_554 {
            get {
                return ResourceManager.GetString("T_MenuStrip_FirmwareDownloadManager_554", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_FirmwareUpdate_555 {
            get {
                return ResourceManager.GetString("T_MenuStrip_FirmwareUpdate_555", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_HelpForCDT_633 {
            get {
                return ResourceManager.GetString("T_MenuStrip_HelpForCDT_633", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_HelpMenuForProfibusDP_671 {
            get {
                return ResourceManager.GetString("T_MenuStrip_HelpMenuForProfibusDP_671", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Help_19 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Help_19", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ImportDataRecordFromADatabase_132 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ImportDataRecordFromADatabase_132", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ImportParameterFile_85 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ImportParameterFile_85", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Language_16 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Language_16", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_LoadDataRecord_432 {
            get {
                return ResourceManager.GetString("T_MenuStrip_LoadDataRecord_432", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_LoadDefaultSettings_20 {
            get {
                return ResourceManager.GetString("T_MenuStrip_LoadDefaultSettings_20", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Login_29 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Login_29", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Logout_30 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Logout_30", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Manage_31 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Manage_31", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Modbus_732 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Modbus_732", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_MultiUpdater_2195 {
            get {
                return ResourceManager.GetString("T_MenuStrip_MultiUpdater_2195", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_OpenDatabase_83 {
            get {
                return ResourceManager.GetString("T_MenuStrip_OpenDatabase_83", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_OpenParameterFile_21 {
            get {
                return ResourceManager.GetString("T_MenuStrip_OpenParameterFile_21", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_OpenSnapshot_1166 {
            get {
                return ResourceManager.GetString("T_MenuStrip_OpenSnapshot_1166", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_OpenWebsite_4521 {
            get {
                return ResourceManager.GetString("T_MenuStrip_OpenWebsite_4521", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Options_372 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Options_372", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_PageView_280 {
            get {
                return ResourceManager.GetString("T_MenuStrip_PageView_280", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ParameterizeDPSlave_667 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ParameterizeDPSlave_667", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ProcessDataMonitor_909 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ProcessDataMonitor_909", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ProfibusDP_208 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ProfibusDP_208", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ReadCharacteristics_583 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ReadCharacteristics_583", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ReadEventReport_135 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ReadEventReport_135", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_SaveAs_431 {
            get {
                return ResourceManager.GetString("T_MenuStrip_SaveAs_431", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_SaveCurrentParameterDataRecord_1042 {
            get {
                return ResourceManager.GetString("T_MenuStrip_SaveCurrentParameterDataRecord_1042", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_SaveParameterFile_22 {
            get {
                return ResourceManager.GetString("T_MenuStrip_SaveParameterFile_22", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Save_84 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Save_84", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_SearchForUpdates_336 {
            get {
                return ResourceManager.GetString("T_MenuStrip_SearchForUpdates_336", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_SelectConfiguration_666 {
            get {
                return ResourceManager.GetString("T_MenuStrip_SelectConfiguration_666", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_SetDPMasterMode_668 {
            get {
                return ResourceManager.GetString("T_MenuStrip_SetDPMasterMode_668", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_StartRemoteOperation_179 {
            get {
                return ResourceManager.GetString("T_MenuStrip_StartRemoteOperation_179", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_TileHorizontally_33 {
            get {
                return ResourceManager.GetString("T_MenuStrip_TileHorizontally_33", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_TileVertically_34 {
            get {
                return ResourceManager.GetString("T_MenuStrip_TileVertically_34", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Tools_17 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Tools_17", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_UploadSnapshot_4519 {
            get {
                return ResourceManager.GetString("T_MenuStrip_UploadSnapshot_4519", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_User_15 {
            get {
                return ResourceManager.GetString("T_MenuStrip_User_15", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ViewDeviceInformation_4522 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ViewDeviceInformation_4522", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_ViewEventReport_136 {
            get {
                return ResourceManager.GetString("T_MenuStrip_ViewEventReport_136", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_View_12 {
            get {
                return ResourceManager.GetString("T_MenuStrip_View_12", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Window_18 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Window_18", resourceCulture);
            }
        }
        
        public static string T_MenuStrip_Wizard_14 {
            get {
                return ResourceManager.GetString("T_MenuStrip_Wizard_14", resourceCulture);
            }
        }
        
        public static string T_Menu_AboutALRINIAProcessData_805 {
            get {
                return ResourceManager.GetString("T_Menu_AboutALRINIAProcessData_805", resourceCulture);
            }
        }
        
        public static string T_Menu_ChartOptions_809 {
            get {
                return ResourceManager.GetString("T_Menu_ChartOptions_809", resourceCulture);
            }
        }
        
        public static string T_Menu_ConnectWithCommunicationService_970 {
            get {
                return ResourceManager.GetString("T_Menu_ConnectWithCommunicationService_970", resourceCulture);
            }
        }
        
        public static string T_Menu_DisplayAllProcessData_904 {
            get {
                return ResourceManager.GetString("T_Menu_DisplayAllProcessData_904", resourceCulture);
            }
        }
        
        public static string T_Menu_Export_969 {
            get {
                return ResourceManager.GetString("T_Menu_Export_969", resourceCulture);
            }
        }
        
        public static string T_Menu_Import_799 {
            get {
                return ResourceManager.GetString("T_Menu_Import_799", resourceCulture);
            }
        }
        
        public static string T_Men_AboutALRINIAEventReportViewer_1008 {
            get {
                return ResourceManager.GetString("T_Men_AboutALRINIAEventReportViewer_1008", resourceCulture);
            }
        }
        
        public static string T_Men_AdaptProcessRepresentation_728 {
            get {
                return ResourceManager.GetString("T_Men_AdaptProcessRepresentation_728", resourceCulture);
            }
        }
        
        public static string T_Men_ConnectionSettings_735 {
            get {
                return ResourceManager.GetString("T_Men_ConnectionSettings_735", resourceCulture);
            }
        }
        
        public static string T_Men_HelpRelatingToEventReport_1032 {
            get {
                return ResourceManager.GetString("T_Men_HelpRelatingToEventReport_1032", resourceCulture);
            }
        }
        
        public static string T_Men_OfflineMode_740 {
            get {
                return ResourceManager.GetString("T_Men_OfflineMode_740", resourceCulture);
            }
        }
        
        public static string T_Men_Open_1007 {
            get {
                return ResourceManager.GetString("T_Men_Open_1007", resourceCulture);
            }
        }
        
        public static string T_Men_SaveEventReport_1088 {
            get {
                return ResourceManager.GetString("T_Men_SaveEventReport_1088", resourceCulture);
            }
        }
        
        public static string T_Men_StartCommunication_730 {
            get {
                return ResourceManager.GetString("T_Men_StartCommunication_730", resourceCulture);
            }
        }
        
        public static string T_Men_StopCommunication_731 {
            get {
                return ResourceManager.GetString("T_Men_StopCommunication_731", resourceCulture);
            }
        }
        
        public static string T_Men_ThisFileDoesNotExist_1089 {
            get {
                return ResourceManager.GetString("T_Men_ThisFileDoesNotExist_1089", resourceCulture);
            }
        }
        
        public static string T_MessageBoxButtons_Cancel_890 {
            get {
                return ResourceManager.GetString("T_MessageBoxButtons_Cancel_890", resourceCulture);
            }
        }
        
        public static string T_MessageBoxButtons_No_892 {
            get {
                return ResourceManager.GetString("T_MessageBoxButtons_No_892", resourceCulture);
            }
        }
        
        public static string T_MessageBoxButtons_Ok_889 {
            get {
                return ResourceManager.GetString("T_MessageBoxButtons_Ok_889", resourceCulture);
            }
        }
        
        public static string T_MessageBoxButtons_Yes_891 {
            get {
                return ResourceManager.GetString("T_MessageBoxButtons_Yes_891", resourceCulture);
            }
        }
        
        public static string T_MessageFileIsCurrentlyInUse {
            get {
                return ResourceManager.GetString("T_MessageFileIsCurrentlyInUse", resourceCulture);
            }
        }
        
        public static string T_Messages_CDTActiveConnection_887 {
            get {
                return ResourceManager.GetString("T_Messages_CDTActiveConnection_887", resourceCulture);
            }
        }
        
        public static string T_Messages_CDTConnectionToControlsEstablished_883 {
            get {
                return ResourceManager.GetString("T_Messages_CDTConnectionToControlsEstablished_883", resourceCulture);
            }
        }
        
        public static string T_Messages_CDTNoConnectionEstablishedToControls_882 {
            get {
                return ResourceManager.GetString("T_Messages_CDTNoConnectionEstablishedToControls_882", resourceCulture);
            }
        }
        
        public static string T_Messages_CDTNotConnected_886 {
            get {
                return ResourceManager.GetString("T_Messages_CDTNotConnected_886", resourceCulture);
            }
        }
        
        public static string T_Messages_ChartIsBeingUpdated_836 {
            get {
                return ResourceManager.GetString("T_Messages_ChartIsBeingUpdated_836", resourceCulture);
            }
        }
        
        public static string T_Messages_CommunicationServiceAvailable_881 {
            get {
                return ResourceManager.GetString("T_Messages_CommunicationServiceAvailable_881", resourceCulture);
            }
        }
        
        public static string T_Messages_CommunicationServiceNotAvailable_880 {
            get {
                return ResourceManager.GetString("T_Messages_CommunicationServiceNotAvailable_880", resourceCulture);
            }
        }
        
        public static string T_Messages_ConnectionToCDTCouldNotBeEstablishedReS_972 {
            get {
                return ResourceManager.GetString("T_Messages_ConnectionToCDTCouldNotBeEstablishedReS_972", resourceCulture);
            }
        }
        
        public static string T_Messages_ConnectionToCDTWasInterruptedReestablis_827 {
            get {
                return ResourceManager.GetString("T_Messages_ConnectionToCDTWasInterruptedReestablis_827", resourceCulture);
            }
        }
        
        public static string T_Messages_DataSuccessfullyExported_813 {
            get {
                return ResourceManager.GetString("T_Messages_DataSuccessfullyExported_813", resourceCulture);
            }
        }
        
        public static string T_Messages_DefinitionFault_884 {
            get {
                return ResourceManager.GetString("T_Messages_DefinitionFault_884", resourceCulture);
            }
        }
        
        public static string T_Messages_DefinitionsLoaded_885 {
            get {
                return ResourceManager.GetString("T_Messages_DefinitionsLoaded_885", resourceCulture);
            }
        }
        
        public static string T_Messages_ErrorOccurredDuringExportErrorDescripti_841 {
            get {
                return ResourceManager.GetString("T_Messages_ErrorOccurredDuringExportErrorDescripti_841", resourceCulture);
            }
        }
        
        public static string T_Messages_Fault_867 {
            get {
                return ResourceManager.GetString("T_Messages_Fault_867", resourceCulture);
            }
        }
        
        public static string T_Messages_ImportFaultFileCouldNotBeValidatedFault_973 {
            get {
                return ResourceManager.GetString("T_Messages_ImportFaultFileCouldNotBeValidatedFault_973", resourceCulture);
            }
        }
        
        public static string T_Messages_ImportFaultFileCouldNotBeValidatedFault_974 {
            get {
                return ResourceManager.GetString("T_Messages_ImportFaultFileCouldNotBeValidatedFault_974", resourceCulture);
            }
        }
        
        public static string T_Messages_InvalidInput_868 {
            get {
                return ResourceManager.GetString("T_Messages_InvalidInput_868", resourceCulture);
            }
        }
        
        public static string T_Messages_NoDataAvailableForExport_869 {
            get {
                return ResourceManager.GetString("T_Messages_NoDataAvailableForExport_869", resourceCulture);
            }
        }
        
        public static string T_Messages_Note_866 {
            get {
                return ResourceManager.GetString("T_Messages_Note_866", resourceCulture);
            }
        }
        
        public static string T_Messages_NumberOfMeasuredPoints_850 {
            get {
                return ResourceManager.GetString("T_Messages_NumberOfMeasuredPoints_850", resourceCulture);
            }
        }
        
        public static string T_Messages_NumberOfRepresentedPoints_851 {
            get {
                return ResourceManager.GetString("T_Messages_NumberOfRepresentedPoints_851", resourceCulture);
            }
        }
        
        public static string T_Messages_PleaseWait_837 {
            get {
                return ResourceManager.GetString("T_Messages_PleaseWait_837", resourceCulture);
            }
        }
        
        public static string T_Messages_WrongDataType_971 {
            get {
                return ResourceManager.GetString("T_Messages_WrongDataType_971", resourceCulture);
            }
        }
        
        public static string T_MmSs01View_Seconds {
            get {
                return ResourceManager.GetString("T_MmSs01View_Seconds", resourceCulture);
            }
        }
        
        public static string T_MmSs01View_Tenth {
            get {
                return ResourceManager.GetString("T_MmSs01View_Tenth", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_Baudrate {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_Baudrate", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_ConnectionTest {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_ConnectionTest", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_DialogTitle {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_DialogTitle", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_InterfaceType {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_InterfaceType", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_IpAddress {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_IpAddress", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_ModbusRtuCom {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_ModbusRtuCom", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_ModbusTcpIp {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_ModbusTcpIp", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_Parity {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_Parity", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_PortNumber {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_PortNumber", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_ResetValuesToDefault {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_ResetValuesToDefault", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_SaveCurrentSettingsAsDefault {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_SaveCurrentSettingsAsDefault", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_ShowSettingsDialogOnStartup {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_ShowSettingsDialogOnStartup", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_SimaTunneling {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_SimaTunneling", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_StopBits {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_StopBits", resourceCulture);
            }
        }
        
        public static string T_ModbusConnectionSettingsWindow_UpdateAvailableComPorts {
            get {
                return ResourceManager.GetString("T_ModbusConnectionSettingsWindow_UpdateAvailableComPorts", resourceCulture);
            }
        }
        
        public static string T_ModbusMonitorWindowViewModel_ModbusCommunicationIsStartedPleaseWait {
            get {
                return ResourceManager.GetString("T_ModbusMonitorWindowViewModel_ModbusCommunicationIsStartedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_ModbusMonitorWindowViewModel_ModbusDEVICEAtAddressFound {
            get {
                return ResourceManager.GetString("T_ModbusMonitorWindowViewModel_ModbusDEVICEAtAddressFound", resourceCulture);
            }
        }
    }
}
