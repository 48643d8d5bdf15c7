namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_Ribbon_Actions {
            get {
                return ResourceManager.GetString("T_Ribbon_Actions", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ActivateConnectionObserver {
            get {
                return ResourceManager.GetString("T_Ribbon_ActivateConnectionObserver", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ActuatorSignalSimulation_Simulation {
            get {
                return ResourceManager.GetString("T_Ribbon_ActuatorSignalSimulation_Simulation", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Actuatorstatus {
            get {
                return ResourceManager.GetString("T_Ribbon_Actuatorstatus", resourceCulture);
            }
        }
        
        public static string T_Ribbon_AutoStartAboWhenPZDAndCHN {
            get {
                return ResourceManager.GetString("T_Ribbon_AutoStartAboWhenPZDAndCHN", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Assistants {
            get {
                return ResourceManager.GetString("T_Ribbon_Assistants", resourceCulture);
            }
        }
        
        public static string T_Ribbon_BluetoothInterface {
            get {
                return ResourceManager.GetString("T_Ribbon_BluetoothInterface", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CalcunlockCodeToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_CalcunlockCodeToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ChangeActuatorPassword {
            get {
                return ResourceManager.GetString("T_Ribbon_ChangeActuatorPassword", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ChangeActuatorPasswordToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ChangeActuatorPasswordToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ChangeCloudAccountPassword {
            get {
                return ResourceManager.GetString("T_Ribbon_ChangeCloudAccountPassword", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ChangePassword {
            get {
                return ResourceManager.GetString("T_Ribbon_ChangePassword", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Characteristics {
            get {
                return ResourceManager.GetString("T_Ribbon_Characteristics", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CharacteristicsToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_CharacteristicsToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ClearListOfRecentlyOpenedFiles {
            get {
                return ResourceManager.GetString("T_Ribbon_ClearListOfRecentlyOpenedFiles", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CloneDeviceToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_CloneDeviceToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ColorAnimationDuringValueChange {
            get {
                return ResourceManager.GetString("T_Ribbon_ColorAnimationDuringValueChange", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Commandos {
            get {
                return ResourceManager.GetString("T_Ribbon_Commandos", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CompareKonfiguration {
            get {
                return ResourceManager.GetString("T_Ribbon_CompareKonfiguration", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CompareKonfigurationToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_CompareKonfigurationToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Configuration {
            get {
                return ResourceManager.GetString("T_Ribbon_Configuration", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ConfigurationToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ConfigurationToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Connect {
            get {
                return ResourceManager.GetString("T_Ribbon_Connect", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Connection {
            get {
                return ResourceManager.GetString("T_Ribbon_Connection", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Connections {
            get {
                return ResourceManager.GetString("T_Ribbon_Connections", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ConnectionToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ConnectionToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ConnectionType {
            get {
                return ResourceManager.GetString("T_Ribbon_ConnectionType", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ConnectToFavoriteActuator {
            get {
                return ResourceManager.GetString("T_Ribbon_ConnectToFavoriteActuator", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ConsistencyCheck {
            get {
                return ResourceManager.GetString("T_Ribbon_ConsistencyCheck", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CreateNewFromSelection {
            get {
                return ResourceManager.GetString("T_Ribbon_CreateNewFromSelection", resourceCulture);
            }
        }
        
        public static string T_Ribbon_CustomerViewToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_CustomerViewToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DataObjectMonitor {
            get {
                return ResourceManager.GetString("T_Ribbon_DataObjectMonitor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DataObjectMonitorToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DataObjectMonitorToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Dataset {
            get {
                return ResourceManager.GetString("T_Ribbon_Dataset", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DateAndTime {
            get {
                return ResourceManager.GetString("T_Ribbon_DateAndTime", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DateAndTimeToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DateAndTimeToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeactivateConnectionObserver {
            get {
                return ResourceManager.GetString("T_Ribbon_DeactivateConnectionObserver", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeleteDevices {
            get {
                return ResourceManager.GetString("T_Ribbon_DeleteDevices", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Device {
            get {
                return ResourceManager.GetString("T_Ribbon_Device", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceConfigurationLinebreak {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceConfigurationLinebreak", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceConfigurationLinebreakToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceConfigurationLinebreakToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceInformation {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceInformation", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceInterfaceInfo {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceInterfaceInfo", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceInterfaceInfoToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceInterfaceInfoToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceLevel {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceLevel", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceMenu {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceMenu", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceSearch {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceSearch", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DeviceSearchToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DeviceSearchToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Diagnosis {
            get {
                return ResourceManager.GetString("T_Ribbon_Diagnosis", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Disconnect {
            get {
                return ResourceManager.GetString("T_Ribbon_Disconnect", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DisconnectToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DisconnectToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Download {
            get {
                return ResourceManager.GetString("T_Ribbon_Download", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DownloadActuatorDocumentation {
            get {
                return ResourceManager.GetString("T_Ribbon_DownloadActuatorDocumentation", resourceCulture);
            }
        }
        
        public static string T_Ribbon_DownloadActuatorDocumentationToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_DownloadActuatorDocumentationToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EditUserProfile {
            get {
                return ResourceManager.GetString("T_Ribbon_EditUserProfile", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EnterUnlockCodeToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_EnterUnlockCodeToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EthernetIpToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_EthernetIpToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventLog {
            get {
                return ResourceManager.GetString("T_Ribbon_EventLog", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventLogExportCurrentView {
            get {
                return ResourceManager.GetString("T_Ribbon_EventLogExportCurrentView", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventLogToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_EventLogToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventLog_ExportAll {
            get {
                return ResourceManager.GetString("T_Ribbon_EventLog_ExportAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventLog_MotorAnalysis {
            get {
                return ResourceManager.GetString("T_Ribbon_EventLog_MotorAnalysis", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventView {
            get {
                return ResourceManager.GetString("T_Ribbon_EventView", resourceCulture);
            }
        }
        
        public static string T_Ribbon_EventViewToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_EventViewToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Expert {
            get {
                return ResourceManager.GetString("T_Ribbon_Expert", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ExportCSV {
            get {
                return ResourceManager.GetString("T_Ribbon_ExportCSV", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Fieldbus {
            get {
                return ResourceManager.GetString("T_Ribbon_Fieldbus", resourceCulture);
            }
        }
        
        public static string T_Ribbon_FieldbusMonitors {
            get {
                return ResourceManager.GetString("T_Ribbon_FieldbusMonitors", resourceCulture);
            }
        }
        
        public static string T_Ribbon_FileExplorer {
            get {
                return ResourceManager.GetString("T_Ribbon_FileExplorer", resourceCulture);
            }
        }
        
        public static string T_Ribbon_FileSystemCheck {
            get {
                return ResourceManager.GetString("T_Ribbon_FileSystemCheck", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Firmware {
            get {
                return ResourceManager.GetString("T_Ribbon_Firmware", resourceCulture);
            }
        }
        
        public static string T_Ribbon_FirmwareManager {
            get {
                return ResourceManager.GetString("T_Ribbon_FirmwareManager", resourceCulture);
            }
        }
        
        public static string T_Ribbon_FirmwareManagerToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_FirmwareManagerToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_FirmwareUpdate {
            get {
                return ResourceManager.GetString("T_Ribbon_FirmwareUpdate", resourceCulture);
            }
        }
        
        public static string T_Ribbon_HartMonitor {
            get {
                return ResourceManager.GetString("T_Ribbon_HartMonitor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_HartMonitorToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_HartMonitorToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_KPIAnalysis {
            get {
                return ResourceManager.GetString("T_Ribbon_KPIAnalysis", resourceCulture);
            }
        }
        
        public static string T_Ribbon_KPIAnalysisToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_KPIAnalysisToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_KPIExcelExport {
            get {
                return ResourceManager.GetString("T_Ribbon_KPIExcelExport", resourceCulture);
            }
        }
        
        public static string T_Ribbon_KPIRulesEditor {
            get {
                return ResourceManager.GetString("T_Ribbon_KPIRulesEditor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_KPIRulesEditorToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_KPIRulesEditorToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LiveView {
            get {
                return ResourceManager.GetString("T_Ribbon_LiveView", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LiveViewToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_LiveViewToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LoadConfigFromServer {
            get {
                return ResourceManager.GetString("T_Ribbon_LoadConfigFromServer", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LoadConfigFromServerToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_LoadConfigFromServerToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LoadConfigToServer {
            get {
                return ResourceManager.GetString("T_Ribbon_LoadConfigToServer", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LoadConfigToServerToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_LoadConfigToServerToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LoginALRINIACloud {
            get {
                return ResourceManager.GetString("T_Ribbon_LoginALRINIACloud", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LoginInProgress {
            get {
                return ResourceManager.GetString("T_Ribbon_LoginInProgress", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Logout {
            get {
                return ResourceManager.GetString("T_Ribbon_Logout", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermMonitoring_ExportSelectedPeriodOfTime {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermMonitoring_ExportSelectedPeriodOfTime", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermMonitoring_OpenZippedLongTermRecording {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermMonitoring_OpenZippedLongTermRecording", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermMonitoring_SendAsMail {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermMonitoring_SendAsMail", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermRecording {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermRecording", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermRecordingStartToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermRecordingStartToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermRecordingStopToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermRecordingStopToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_LongTermRecordingToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_LongTermRecordingToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_MaintenanceInfoToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_MaintenanceInfoToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Miscellaneous {
            get {
                return ResourceManager.GetString("T_Ribbon_Miscellaneous", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ModbusMonitor {
            get {
                return ResourceManager.GetString("T_Ribbon_ModbusMonitor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ModbusMonitorToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ModbusMonitorToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_NewFromERP {
            get {
                return ResourceManager.GetString("T_Ribbon_NewFromERP", resourceCulture);
            }
        }
        
        public static string T_Ribbon_NewWithDefaults {
            get {
                return ResourceManager.GetString("T_Ribbon_NewWithDefaults", resourceCulture);
            }
        }
        
        public static string T_Ribbon_NewWithDefaultsToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_NewWithDefaultsToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_NoFavoriteConnectionsSet {
            get {
                return ResourceManager.GetString("T_Ribbon_NoFavoriteConnectionsSet", resourceCulture);
            }
        }
        
        public static string T_Ribbon_OfflineDeviceLevel {
            get {
                return ResourceManager.GetString("T_Ribbon_OfflineDeviceLevel", resourceCulture);
            }
        }
        
        public static string T_Ribbon_OfflineDiagnosis {
            get {
                return ResourceManager.GetString("T_Ribbon_OfflineDiagnosis", resourceCulture);
            }
        }
        
        public static string T_Ribbon_OpenChart {
            get {
                return ResourceManager.GetString("T_Ribbon_OpenChart", resourceCulture);
            }
        }
        
        public static string T_Ribbon_OperationMode {
            get {
                return ResourceManager.GetString("T_Ribbon_OperationMode", resourceCulture);
            }
        }
        
        public static string T_Ribbon_PageViewExtended {
            get {
                return ResourceManager.GetString("T_Ribbon_PageViewExtended", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameterization {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameterization", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_CustomerView {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_CustomerView", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_DeactivateRules {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_DeactivateRules", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_Read {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_Read", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_ReadAll {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_ReadAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_SearchMenu {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_SearchMenu", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_ShowDataObjectIds {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_ShowDataObjectIds", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_ShowMenuIds {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_ShowMenuIds", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_ShowObjectIDs {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_ShowObjectIDs", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_ShowTextIDs {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_ShowTextIDs", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_Write {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_Write", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Parameter_WriteAll {
            get {
                return ResourceManager.GetString("T_Ribbon_Parameter_WriteAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProcDataMonitor {
            get {
                return ResourceManager.GetString("T_Ribbon_ProcDataMonitor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProcDataMonitorToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ProcDataMonitorToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProfibusMonitor {
            get {
                return ResourceManager.GetString("T_Ribbon_ProfibusMonitor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProfibusMonitorToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ProfibusMonitorToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProfinetMonitor {
            get {
                return ResourceManager.GetString("T_Ribbon_ProfinetMonitor", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProfinetToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ProfinetToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProcessController {
            get {
                return ResourceManager.GetString("T_Ribbon_ProcessController", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProcessControllerToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ProcessControllerToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ReadAll {
            get {
                return ResourceManager.GetString("T_Ribbon_ReadAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ReadMarked {
            get {
                return ResourceManager.GetString("T_Ribbon_ReadMarked", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ReadPRMAutomatically {
            get {
                return ResourceManager.GetString("T_Ribbon_ReadPRMAutomatically", resourceCulture);
            }
        }
        
        public static string T_Ribbon_RecentlyOpenedFiles {
            get {
                return ResourceManager.GetString("T_Ribbon_RecentlyOpenedFiles", resourceCulture);
            }
        }
        
        public static string T_Ribbon_RemoteControlToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_RemoteControlToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_RemoveMarked {
            get {
                return ResourceManager.GetString("T_Ribbon_RemoveMarked", resourceCulture);
            }
        }
        
        public static string T_Ribbon_RestartActuatorControl_ToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_RestartActuatorControl_ToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SaveAsPicture {
            get {
                return ResourceManager.GetString("T_Ribbon_SaveAsPicture", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SelectorSwitch {
            get {
                return ResourceManager.GetString("T_Ribbon_SelectorSwitch", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ServiceCase {
            get {
                return ResourceManager.GetString("T_Ribbon_ServiceCase", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ServiceCaseToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_ServiceCaseToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ShowCommunicationLog {
            get {
                return ResourceManager.GetString("T_Ribbon_ShowCommunicationLog", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ShowJournal {
            get {
                return ResourceManager.GetString("T_Ribbon_ShowJournal", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Snapshot {
            get {
                return ResourceManager.GetString("T_Ribbon_Snapshot", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SnapshotAnalyzerToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_SnapshotAnalyzerToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SnapshotToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_SnapshotToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SpecialMotorsToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_SpecialMotorsToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Start {
            get {
                return ResourceManager.GetString("T_Ribbon_Start", resourceCulture);
            }
        }
        
        public static string T_Ribbon_StartRemoteControl {
            get {
                return ResourceManager.GetString("T_Ribbon_StartRemoteControl", resourceCulture);
            }
        }
        
        public static string T_Ribbon_StatusInterface {
            get {
                return ResourceManager.GetString("T_Ribbon_StatusInterface", resourceCulture);
            }
        }
        
        public static string T_Ribbon_StatusInterfaceToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_StatusInterfaceToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SubscribeAll {
            get {
                return ResourceManager.GetString("T_Ribbon_SubscribeAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_SubscribeMarked {
            get {
                return ResourceManager.GetString("T_Ribbon_SubscribeMarked", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Terminal {
            get {
                return ResourceManager.GetString("T_Ribbon_Terminal", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TerminalConnectedDevice {
            get {
                return ResourceManager.GetString("T_Ribbon_TerminalConnectedDevice", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TerminalNewConnection {
            get {
                return ResourceManager.GetString("T_Ribbon_TerminalNewConnection", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TorquePivotPointsToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_TorquePivotPointsToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TorqueProfiles {
            get {
                return ResourceManager.GetString("T_Ribbon_TorqueProfiles", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TorqueProfilesToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_TorqueProfilesToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TurnoffTorque {
            get {
                return ResourceManager.GetString("T_Ribbon_TurnoffTorque", resourceCulture);
            }
        }
        
        public static string T_Ribbon_TurnoffTorqueToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_TurnoffTorqueToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_UnscubscribeAll {
            get {
                return ResourceManager.GetString("T_Ribbon_UnscubscribeAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_UnsubscribeMarked {
            get {
                return ResourceManager.GetString("T_Ribbon_UnsubscribeMarked", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Update {
            get {
                return ResourceManager.GetString("T_Ribbon_Update", resourceCulture);
            }
        }
        
        public static string T_Ribbon_UpdateTooltip {
            get {
                return ResourceManager.GetString("T_Ribbon_UpdateTooltip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_UploadSnapshot {
            get {
                return ResourceManager.GetString("T_Ribbon_UploadSnapshot", resourceCulture);
            }
        }
        
        public static string T_Ribbon_UploadSnapshotToolTip {
            get {
                return ResourceManager.GetString("T_Ribbon_UploadSnapshotToolTip", resourceCulture);
            }
        }
        
        public static string T_Ribbon_Values {
            get {
                return ResourceManager.GetString("T_Ribbon_Values", resourceCulture);
            }
        }
        
        public static string T_Ribbon_View {
            get {
                return ResourceManager.GetString("T_Ribbon_View", resourceCulture);
            }
        }
        
        public static string T_Ribbon_WriteAll {
            get {
                return ResourceManager.GetString("T_Ribbon_WriteAll", resourceCulture);
            }
        }
        
        public static string T_Ribbon_WriteMarked {
            get {
                return ResourceManager.GetString("T_Ribbon_WriteMarked", resourceCulture);
            }
        }
        
        public static string T_Ribbon_YoutubeVideos {
            get {
                return ResourceManager.GetString("T_Ribbon_YoutubeVideos", resourceCulture);
            }
        }
        
        public static string T_Ribbton_ProcessDataMonitor_ResetImport {
            get {
                return ResourceManager.GetString("T_Ribbton_ProcessDataMonitor_ResetImport", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfilesWindow_ProfilesNotSupported {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfilesWindow_ProfilesNotSupported", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_CommonSettingsControl_SpeedAdaption {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_CommonSettingsControl_SpeedAdaption", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_ControlRun {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_ControlRun", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_DirectionViewModelBase_WarningText {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_DirectionViewModelBase_WarningText", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_DoYouWantToSaveSettings {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_DoYouWantToSaveSettings", resourceCulture);
            }
        }
        
        public static string T_RotationalSpeedProfiles_EndPosition {
            get {
                return ResourceManager.GetString("T_RotationalSpeedProfiles_EndPosition", resourceCulture);
            }
        }
    }
}
