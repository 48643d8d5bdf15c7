namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SoftwareTexts {
        
        public static string T_Journal_ActivateStatusMonitor_749 {
            get {
                return ResourceManager.GetString("T_Journal_ActivateStatusMonitor_749", resourceCulture);
            }
        }
        
        public static string T_Journal_ActuatorCDT_295 {
            get {
                return ResourceManager.GetString("T_Journal_ActuatorCDT_295", resourceCulture);
            }
        }
        
        public static string T_Journal_ActuatorTimeCouldNeitherBeReadNorWritten_291 {
            get {
                return ResourceManager.GetString("T_Journal_ActuatorTimeCouldNeitherBeReadNorWritten_291", resourceCulture);
            }
        }
        
        public static string T_Journal_ActuatorTime_290 {
            get {
                return ResourceManager.GetString("T_Journal_ActuatorTime_290", resourceCulture);
            }
        }
        
        public static string T_Journal_CDTActuator_289 {
            get {
                return ResourceManager.GetString("T_Journal_CDTActuator_289", resourceCulture);
            }
        }
        
        public static string T_Journal_CloseWindow_58 {
            get {
                return ResourceManager.GetString("T_Journal_CloseWindow_58", resourceCulture);
            }
        }
        
        public static string T_Journal_Communication_293 {
            get {
                return ResourceManager.GetString("T_Journal_Communication_293", resourceCulture);
            }
        }
        
        public static string T_Journal_ConfigurationOfStatusMonitorOk_748 {
            get {
                return ResourceManager.GetString("T_Journal_ConfigurationOfStatusMonitorOk_748", resourceCulture);
            }
        }
        
        public static string T_Journal_ConnectionInterrupted_65 {
            get {
                return ResourceManager.GetString("T_Journal_ConnectionInterrupted_65", resourceCulture);
            }
        }
        
        public static string T_Journal_ConnectionOk_64 {
            get {
                return ResourceManager.GetString("T_Journal_ConnectionOk_64", resourceCulture);
            }
        }
        
        public static string T_Journal_DataManagement_298 {
            get {
                return ResourceManager.GetString("T_Journal_DataManagement_298", resourceCulture);
            }
        }
        
        public static string T_Journal_Datetime_54 {
            get {
                return ResourceManager.GetString("T_Journal_Datetime_54", resourceCulture);
            }
        }
        
        public static string T_Journal_DeleteAllLines_57 {
            get {
                return ResourceManager.GetString("T_Journal_DeleteAllLines_57", resourceCulture);
            }
        }
        
        public static string T_Journal_DeviceInformationOk_745 {
            get {
                return ResourceManager.GetString("T_Journal_DeviceInformationOk_745", resourceCulture);
            }
        }
        
        public static string T_Journal_EndOfInitialisation_61 {
            get {
                return ResourceManager.GetString("T_Journal_EndOfInitialisation_61", resourceCulture);
            }
        }
        
        public static string T_Journal_EndReadEventReport_297 {
            get {
                return ResourceManager.GetString("T_Journal_EndReadEventReport_297", resourceCulture);
            }
        }
        
        public static string T_Journal_EndReadParameter_68 {
            get {
                return ResourceManager.GetString("T_Journal_EndReadParameter_68", resourceCulture);
            }
        }
        
        public static string T_Journal_EndWriteParameter_69 {
            get {
                return ResourceManager.GetString("T_Journal_EndWriteParameter_69", resourceCulture);
            }
        }
        
        public static string T_Journal_Event_56 {
            get {
                return ResourceManager.GetString("T_Journal_Event_56", resourceCulture);
            }
        }
        
        public static string T_Journal_Fault_261 {
            get {
                return ResourceManager.GetString("T_Journal_Fault_261", resourceCulture);
            }
        }
        
        public static string T_Journal_Fault_485 {
            get {
                return ResourceManager.GetString("T_Journal_Fault_485", resourceCulture);
            }
        }
        
        public static string T_Journal_FileIsBeingRead_609 {
            get {
                return ResourceManager.GetString("T_Journal_FileIsBeingRead_609", resourceCulture);
            }
        }
        
        public static string T_Journal_FileNotFound_607 {
            get {
                return ResourceManager.GetString("T_Journal_FileNotFound_607", resourceCulture);
            }
        }
        
        public static string T_Journal_FileWasSaved_608 {
            get {
                return ResourceManager.GetString("T_Journal_FileWasSaved_608", resourceCulture);
            }
        }
        
        public static string T_Journal_FirmwareUpdateInterrupted_612 {
            get {
                return ResourceManager.GetString("T_Journal_FirmwareUpdateInterrupted_612", resourceCulture);
            }
        }
        
        public static string T_Journal_FirmwareUpdateSuccessfullyCompleted_613 {
            get {
                return ResourceManager.GetString("T_Journal_FirmwareUpdateSuccessfullyCompleted_613", resourceCulture);
            }
        }
        
        public static string T_Journal_IncorrrectDeviceType_759 {
            get {
                return ResourceManager.GetString("T_Journal_IncorrrectDeviceType_759", resourceCulture);
            }
        }
        
        public static string T_Journal_Initialisation_747 {
            get {
                return ResourceManager.GetString("T_Journal_Initialisation_747", resourceCulture);
            }
        }
        
        public static string T_Journal_InvalidTextID_287 {
            get {
                return ResourceManager.GetString("T_Journal_InvalidTextID_287", resourceCulture);
            }
        }
        
        public static string T_Journal_InvalidValue_296 {
            get {
                return ResourceManager.GetString("T_Journal_InvalidValue_296", resourceCulture);
            }
        }
        
        public static string T_Journal_Journal_59 {
            get {
                return ResourceManager.GetString("T_Journal_Journal_59", resourceCulture);
            }
        }
        
        public static string T_Journal_Login_60 {
            get {
                return ResourceManager.GetString("T_Journal_Login_60", resourceCulture);
            }
        }
        
        public static string T_Journal_Name_283 {
            get {
                return ResourceManager.GetString("T_Journal_Name_283", resourceCulture);
            }
        }
        
        public static string T_Journal_Number_53 {
            get {
                return ResourceManager.GetString("T_Journal_Number_53", resourceCulture);
            }
        }
        
        public static string T_Journal_ObjectID_284 {
            get {
                return ResourceManager.GetString("T_Journal_ObjectID_284", resourceCulture);
            }
        }
        
        public static string T_Journal_ObjectType_282 {
            get {
                return ResourceManager.GetString("T_Journal_ObjectType_282", resourceCulture);
            }
        }
        
        public static string T_Journal_ParameterWasUpdated_526 {
            get {
                return ResourceManager.GetString("T_Journal_ParameterWasUpdated_526", resourceCulture);
            }
        }
        
        public static string T_Journal_Parameter_288 {
            get {
                return ResourceManager.GetString("T_Journal_Parameter_288", resourceCulture);
            }
        }
        
        public static string T_Journal_ProcessDate_294 {
            get {
                return ResourceManager.GetString("T_Journal_ProcessDate_294", resourceCulture);
            }
        }
        
        public static string T_Journal_ReadConfigurationOfStatusMonitor_746 {
            get {
                return ResourceManager.GetString("T_Journal_ReadConfigurationOfStatusMonitor_746", resourceCulture);
            }
        }
        
        public static string T_Journal_ReadDeviceInformation_744 {
            get {
                return ResourceManager.GetString("T_Journal_ReadDeviceInformation_744", resourceCulture);
            }
        }
        
        public static string T_Journal_ReadError_63 {
            get {
                return ResourceManager.GetString("T_Journal_ReadError_63", resourceCulture);
            }
        }
        
        public static string T_Journal_ReadEventReport_299 {
            get {
                return ResourceManager.GetString("T_Journal_ReadEventReport_299", resourceCulture);
            }
        }
        
        public static string T_Journal_RTC_292 {
            get {
                return ResourceManager.GetString("T_Journal_RTC_292", resourceCulture);
            }
        }
        
        public static string T_Journal_SanpshotIsLoading_1195 {
            get {
                return ResourceManager.GetString("T_Journal_SanpshotIsLoading_1195", resourceCulture);
            }
        }
        
        public static string T_Journal_Signals_487 {
            get {
                return ResourceManager.GetString("T_Journal_Signals_487", resourceCulture);
            }
        }
        
        public static string T_Journal_SnapshotCouldNotBeCreated_1194 {
            get {
                return ResourceManager.GetString("T_Journal_SnapshotCouldNotBeCreated_1194", resourceCulture);
            }
        }
        
        public static string T_Journal_SnapshotIsCreated_1198 {
            get {
                return ResourceManager.GetString("T_Journal_SnapshotIsCreated_1198", resourceCulture);
            }
        }
        
        public static string T_Journal_SnapshotSuccessfullyCreated_1193 {
            get {
                return ResourceManager.GetString("T_Journal_SnapshotSuccessfullyCreated_1193", resourceCulture);
            }
        }
        
        public static string T_Journal_StartReadParameter_66 {
            get {
                return ResourceManager.GetString("T_Journal_StartReadParameter_66", resourceCulture);
            }
        }
        
        public static string T_Journal_StartWriteParameter_67 {
            get {
                return ResourceManager.GetString("T_Journal_StartWriteParameter_67", resourceCulture);
            }
        }
        
        public static string T_Journal_StatusMonitorOk_750 {
            get {
                return ResourceManager.GetString("T_Journal_StatusMonitorOk_750", resourceCulture);
            }
        }
        
        public static string T_Journal_StatusMonitorStopped_1221 {
            get {
                return ResourceManager.GetString("T_Journal_StatusMonitorStopped_1221", resourceCulture);
            }
        }
        
        public static string T_Journal_StopStatusMonitor_1220 {
            get {
                return ResourceManager.GetString("T_Journal_StopStatusMonitor_1220", resourceCulture);
            }
        }
        
        public static string T_Journal_TextManagement_286 {
            get {
                return ResourceManager.GetString("T_Journal_TextManagement_286", resourceCulture);
            }
        }
        
        public static string T_Journal_Type_52 {
            get {
                return ResourceManager.GetString("T_Journal_Type_52", resourceCulture);
            }
        }
        
        public static string T_Journal_User_55 {
            get {
                return ResourceManager.GetString("T_Journal_User_55", resourceCulture);
            }
        }
        
        public static string T_Journal_Value_285 {
            get {
                return ResourceManager.GetString("T_Journal_Value_285", resourceCulture);
            }
        }
        
        public static string T_Journal_Warnings_486 {
            get {
                return ResourceManager.GetString("T_Journal_Warnings_486", resourceCulture);
            }
        }
        
        public static string T_Journal_WriteError_62 {
            get {
                return ResourceManager.GetString("T_Journal_WriteError_62", resourceCulture);
            }
        }
        
        public static string T_KPIRulesEditor_CompareValues {
            get {
                return ResourceManager.GetString("T_KPIRulesEditor_CompareValues", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysisViewModel_CompareValuesLoadedFromFile {
            get {
                return ResourceManager.GetString("T_KPIAnalysisViewModel_CompareValuesLoadedFromFile", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysisViewModel_DataWillBeAnalysedPleaseWait {
            get {
                return ResourceManager.GetString("T_KPIAnalysisViewModel_DataWillBeAnalysedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysisViewModel_DoYouWantToAnalyseOnlyLatestSnapshots {
            get {
                return ResourceManager.GetString("T_KPIAnalysisViewModel_DoYouWantToAnalyseOnlyLatestSnapshots", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysisViewModel_LoadValuesFrom {
            get {
                return ResourceManager.GetString("T_KPIAnalysisViewModel_LoadValuesFrom", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysisViewModel_SavesValuesTo {
            get {
                return ResourceManager.GetString("T_KPIAnalysisViewModel_SavesValuesTo", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_Analyzable {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_Analyzable", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_AnalyzeEnd {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_AnalyzeEnd", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_AnalyzeStart {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_AnalyzeStart", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ClosingRotation {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ClosingRotation", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ControlDuty {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ControlDuty", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_DP1SlaveAddress {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_DP1SlaveAddress", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_DP2SlaveAddress {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_DP2SlaveAddress", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_FilesAreFiltered {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_FilesAreFiltered", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_FilesAreRead {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_FilesAreRead", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_FollowingSnapshotsWerentAbleToBeAnalyzed {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_FollowingSnapshotsWerentAbleToBeAnalyzed", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_FullStrokeEquivalent {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_FullStrokeEquivalent", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ValveCycleCount {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ValveCycleCount", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_IdleTime {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_IdleTime", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_KPICalculation {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_KPICalculation", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_LastOcurredError {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_LastOcurredError", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_LimitSwitchTrippingsClose {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_LimitSwitchTrippingsClose", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_LimitSwitchTrippingsOpen {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_LimitSwitchTrippingsOpen", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_LongestPendingError {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_LongestPendingError", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MaxDetectedOperatingMode {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MaxDetectedOperatingMode", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MaxMotorRunningTimePerHour {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MaxMotorRunningTimePerHour", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MaxMotorStartsPerHour {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MaxMotorStartsPerHour", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MaxTempControls {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MaxTempControls", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MaxTempMWG {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MaxTempMWG", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MaxVibration {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MaxVibration", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MD1SlaveAddress {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MD1SlaveAddress", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MD2SlaveAddress {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MD2SlaveAddress", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MeanTorqueValue {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MeanTorqueValue", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MedianDetectedOperatingMode {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MedianDetectedOperatingMode", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MinTempControls {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MinTempControls", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MinTempMWG {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MinTempMWG", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ModulatingDuty {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ModulatingDuty", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MostFrequentError {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MostFrequentError", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_MotorStarts {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_MotorStarts", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_NoErrorsDetected {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_NoErrorsDetected", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_OperatingHours {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_OperatingHours", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_Pathname {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_Pathname", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ProductionDate {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ProductionDate", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ProfibusIdentNumber {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ProfibusIdentNumber", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ProfinetDeviceNames {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ProfinetDeviceNames", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ProfinetIpAddress {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ProfinetIpAddress", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_Recommendation {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_Recommendation", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_RecommendationService {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_RecommendationService", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_RecommendationStateCustomer {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_RecommendationStateCustomer", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_RecommendationStateService {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_RecommendationStateService", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ReversingPrevention {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ReversingPrevention", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_RotationDirectionIncorrectCount {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_RotationDirectionIncorrectCount", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_SendFeedbackByMail {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_SendFeedbackByMail", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_SetpointToleranceClose {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_SetpointToleranceClose", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_SetpointToleranceOpen {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_SetpointToleranceOpen", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_Snapshot {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_Snapshot", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_SnapshotsAreBeingExtracted {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_SnapshotsAreBeingExtracted", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_SnapshotView {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_SnapshotView", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_StateReportAnalysis {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_StateReportAnalysis", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ThermalFaultsClose {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ThermalFaultsClose", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ThermalFaultsCount {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ThermalFaultsCount", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_ThermalFaultsOpen {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_ThermalFaultsOpen", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_TorqueSwitchTrippingsClose {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_TorqueSwitchTrippingsClose", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_TorqueSwitchTrippingsOpen {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_TorqueSwitchTrippingsOpen", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_TypeOfEndPositionClosed {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_TypeOfEndPositionClosed", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_TypeOfEndPositionOpened {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_TypeOfEndPositionOpened", resourceCulture);
            }
        }
        
        public static string T_KPIAnalysis_UptimeWithDescription {
            get {
                return ResourceManager.GetString("T_KPIAnalysis_UptimeWithDescription", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AbortImportProcess_4077 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AbortImportProcess_4077", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AdaptRepresentedValueRan_4091 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AdaptRepresentedValueRan_4091", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AdaptValueRange_4089 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AdaptValueRange_4089", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AddDataSeriesToChart_4178 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AddDataSeriesToChart_4178", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AddDataSeries_4179 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AddDataSeries_4179", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AddToExistingChart_4181 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AddToExistingChart_4181", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AddToNewChart_4180 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AddToNewChart_4180", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_All_4187 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_All_4187", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AlsoCreateProcessDataMon_4300 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AlsoCreateProcessDataMon_4300", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ALRINIAConfigurationFileFor_4173 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ALRINIAConfigurationFileFor_4173", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ALRINIALongtermRecording_4175 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ALRINIALongtermRecording_4175", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_AvailableDataObjects_4059 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_AvailableDataObjects_4059", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_CalculateAndVisualiseDer_4448 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_CalculateAndVisualiseDer_4448", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_Channels_4057 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_Channels_4057", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ChartWasCopiedToClipboar_4165 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ChartWasCopiedToClipboar_4165", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_Chart_4183 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_Chart_4183", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ClickToDeleteDataObjectF_4099 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ClickToDeleteDataObjectF_4099", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ClickToNotDeleteDataObje_4100 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ClickToNotDeleteDataObje_4100", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_Colour_4201 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_Colour_4201", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_Complete_4063 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_Complete_4063", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ConfigurationFileWasNotF_4170 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ConfigurationFileWasNotF_4170", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ConfigureLongtermRecordi_4124 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ConfigureLongtermRecordi_4124", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ConnectedWith_4142 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ConnectedWith_4142", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_Connected_4141 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_Connected_4141", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_Conversion_4128 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_Conversion_4128", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ConvertBinaryFilesBinToE_4129 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ConvertBinaryFilesBinToE_4129", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_ConvertEmailCompatibleFi_4130 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_ConvertEmailCompatibleFi_4130", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_CopyChartToClipboard_4166 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_CopyChartToClipboard_4166", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4080 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4080", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4081 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4081", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_DataImport_4070 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_DataImport_4070", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_DataObjectsContainedInLo_4087 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_DataObjectsContainedInLo_4087", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_DataObject_4197 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_DataObject_4197", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_DearCustomerPleaseFindAt_4174 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_DearCustomerPleaseFindAt_4174", resourceCulture);
            }
        }
        
        public static string T_LangzeitaufzeichnungNeu_DefaultDirectory_4162 {
            get {
                return ResourceManager.GetString("T_LangzeitaufzeichnungNeu_DefaultDirectory_4162", resourceCulture);
            }
        }
    }
}
