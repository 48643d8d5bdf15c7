namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    using System;
    
    
    public partial class SoftwareTexts {

        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Test ähnelt.
        /// </summary>
        public static string T_Test {
            get {
                return ResourceManager.GetString("T_Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die analog ähnelt.
        /// </summary>
        public static string T_TextHelper_AnalogCommand {
            get {
                return ResourceManager.GetString("T_TextHelper_AnalogCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die USB ähnelt.
        /// </summary>
        public static string T_TextHelper_USBConnectionState {
            get {
                return ResourceManager.GetString("T_TextHelper_USBConnectionState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Time (antriebstechnisch) ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_ActuatorTime_248 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_ActuatorTime_248", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Date and Time ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_DateAndTime_170 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_DateAndTime_170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Date ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_Date_172 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_Date_172", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Ok ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_Ok_175 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_Ok_175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Time (PC) ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_PCTime_249 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_PCTime_249", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_Read_174 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_Read_174", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Real-Time Clock ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_RealTimeClock_171 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_RealTimeClock_171", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Set or view the real-time clock here. ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_SetOrViewTheRealTimeClockHere_247 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_SetOrViewTheRealTimeClockHere_247", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Time ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_Time_173 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_Time_173", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Write ähnelt.
        /// </summary>
        public static string T_TimeAndDataDialog_Write_176 {
            get {
                return ResourceManager.GetString("T_TimeAndDataDialog_Write_176", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die {0} o’clock ähnelt.
        /// </summary>
        public static string T_TimeChangeChecker_OClock {
            get {
                return ResourceManager.GetString("T_TimeChangeChecker_OClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Your permissions are expired. ähnelt.
        /// </summary>
        public static string T_TimeChangeChecker_YourPermissionsAreExpired {
            get {
                return ResourceManager.GetString("T_TimeChangeChecker_YourPermissionsAreExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ALRINIA Event/Report Viewer ähnelt.
        /// </summary>
        public static string T_Titel_ALRINIAEventReportViewer_1006 {
            get {
                return ResourceManager.GetString("T_Titel_ALRINIAEventReportViewer_1006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Toggle polling ähnelt.
        /// </summary>
        public static string T_TogglePolling {
            get {
                return ResourceManager.GetString("T_TogglePolling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Display all events &amp; delete filter ähnelt.
        /// </summary>
        public static string T_Toolbar_DisplayAllEventsRemoveFilter_1012 {
            get {
                return ResourceManager.GetString("T_Toolbar_DisplayAllEventsRemoveFilter_1012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Filter readonly events ähnelt.
        /// </summary>
        public static string T_Toolbar_FilterReadonlyEvents_1014 {
            get {
                return ResourceManager.GetString("T_Toolbar_FilterReadonlyEvents_1014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Filter rewritable events ähnelt.
        /// </summary>
        public static string T_Toolbar_FilterRewritableEvents_1016 {
            get {
                return ResourceManager.GetString("T_Toolbar_FilterRewritableEvents_1016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Pause ähnelt.
        /// </summary>
        public static string T_Toolbar_Pause_798 {
            get {
                return ResourceManager.GetString("T_Toolbar_Pause_798", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Print preview ähnelt.
        /// </summary>
        public static string T_Toolbar_PrintPreview_1011 {
            get {
                return ResourceManager.GetString("T_Toolbar_PrintPreview_1011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read-only event ähnelt.
        /// </summary>
        public static string T_Toolbar_ReadonlyEvents_1013 {
            get {
                return ResourceManager.GetString("T_Toolbar_ReadonlyEvents_1013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Reset/Delete all Data Points ähnelt.
        /// </summary>
        public static string T_Toolbar_ResetDeleteAllDataPoints_807 {
            get {
                return ResourceManager.GetString("T_Toolbar_ResetDeleteAllDataPoints_807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Rewritable event ähnelt.
        /// </summary>
        public static string T_Toolbar_RewritableEvents_1015 {
            get {
                return ResourceManager.GetString("T_Toolbar_RewritableEvents_1015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string T_Toolbar_Start_797 {
            get {
                return ResourceManager.GetString("T_Toolbar_Start_797", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Stop ähnelt.
        /// </summary>
        public static string T_Toolbar_Stop_806 {
            get {
                return ResourceManager.GetString("T_Toolbar_Stop_806", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Accepts data of selected data record as new settings ähnelt.
        /// </summary>
        public static string T_ToolStrip_AcceptsDataOfSelectedDataRecordAsNewSe_435 {
            get {
                return ResourceManager.GetString("T_ToolStrip_AcceptsDataOfSelectedDataRecordAsNewSe_435", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Connect ähnelt.
        /// </summary>
        public static string T_ToolStrip_Connect_38 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Connect_38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Delete selected data memory records ähnelt.
        /// </summary>
        public static string T_ToolStrip_DeleteSelectedDataRecords_91 {
            get {
                return ResourceManager.GetString("T_ToolStrip_DeleteSelectedDataRecords_91", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Disconnect ähnelt.
        /// </summary>
        public static string T_ToolStrip_Disconnect_39 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Disconnect_39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Loads current settings into the database ähnelt.
        /// </summary>
        public static string T_ToolStrip_LoadsCurrentSettingsIntoTheDatabase_434 {
            get {
                return ResourceManager.GetString("T_ToolStrip_LoadsCurrentSettingsIntoTheDatabase_434", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Log On ähnelt.
        /// </summary>
        public static string T_ToolStrip_Login_48 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Login_48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Log off ähnelt.
        /// </summary>
        public static string T_ToolStrip_Logout_49 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Logout_49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Open database ähnelt.
        /// </summary>
        public static string T_ToolStrip_OpenDatabase_89 {
            get {
                return ResourceManager.GetString("T_ToolStrip_OpenDatabase_89", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Open project ähnelt.
        /// </summary>
        public static string T_ToolStrip_OpenProject_36 {
            get {
                return ResourceManager.GetString("T_ToolStrip_OpenProject_36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Page view ähnelt.
        /// </summary>
        public static string T_ToolStrip_PageView_279 {
            get {
                return ResourceManager.GetString("T_ToolStrip_PageView_279", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Close ähnelt.
        /// </summary>
        public static string T_ToolStrip_PullDown_134 {
            get {
                return ResourceManager.GetString("T_ToolStrip_PullDown_134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Open ähnelt.
        /// </summary>
        public static string T_ToolStrip_PullUp_133 {
            get {
                return ResourceManager.GetString("T_ToolStrip_PullUp_133", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read total parameter set from actuator ähnelt.
        /// </summary>
        public static string T_ToolStrip_ReadParameters_40 {
            get {
                return ResourceManager.GetString("T_ToolStrip_ReadParameters_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read selected parameter from actuator ähnelt.
        /// </summary>
        public static string T_ToolStrip_ReadSelectedParameter_42 {
            get {
                return ResourceManager.GetString("T_ToolStrip_ReadSelectedParameter_42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Redo ähnelt.
        /// </summary>
        public static string T_ToolStrip_Redo_46 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Redo_46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Save project ähnelt.
        /// </summary>
        public static string T_ToolStrip_SaveProject_37 {
            get {
                return ResourceManager.GetString("T_ToolStrip_SaveProject_37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string T_ToolStrip_Save_90 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Save_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Undo ähnelt.
        /// </summary>
        public static string T_ToolStrip_Undo_45 {
            get {
                return ResourceManager.GetString("T_ToolStrip_Undo_45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die User ähnelt.
        /// </summary>
        public static string T_ToolStrip_User_47 {
            get {
                return ResourceManager.GetString("T_ToolStrip_User_47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Write changed parameters to PMV ähnelt.
        /// </summary>
        public static string T_ToolStrip_WriteModifiedParameters_44 {
            get {
                return ResourceManager.GetString("T_ToolStrip_WriteModifiedParameters_44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Write total parameter set to actuator ähnelt.
        /// </summary>
        public static string T_ToolStrip_WriteParameters_41 {
            get {
                return ResourceManager.GetString("T_ToolStrip_WriteParameters_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Write selected parameter to PMV ähnelt.
        /// </summary>
        public static string T_ToolStrip_WriteSelectedParameter_43 {
            get {
                return ResourceManager.GetString("T_ToolStrip_WriteSelectedParameter_43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Parameter for the MWG continuously running torque test could not be found. ähnelt.
        /// </summary>
        public static string T_TorquePivotPointsViewModel_MWGParamCouldnBeFound {
            get {
                return ResourceManager.GetString("T_TorquePivotPointsViewModel_MWGParamCouldnBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Parameter for the torque switch scale factor could not be detected. The specific torque pivot points cannot be recorded. ähnelt.
        /// </summary>
        public static string T_TorquePivotPointsViewModel_TorqueScaleFactorCouldNotBeDetected {
            get {
                return ResourceManager.GetString("T_TorquePivotPointsViewModel_TorqueScaleFactorCouldNotBeDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Current Value ähnelt.
        /// </summary>
        public static string T_TorquePivotPointsWindow_CurrentValue {
            get {
                return ResourceManager.GetString("T_TorquePivotPointsWindow_CurrentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die new Value ähnelt.
        /// </summary>
        public static string T_TorquePivotPointsWindow_NewValue {
            get {
                return ResourceManager.GetString("T_TorquePivotPointsWindow_NewValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The parameter {0} does not exist in datadef ähnelt.
        /// </summary>
        public static string T_TorquePivotPointsWindow_TheParameterDoesNotExistInDatadef {
            get {
                return ResourceManager.GetString("T_TorquePivotPointsWindow_TheParameterDoesNotExistInDatadef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The values are different. Should the setting of the actuator be overwritten? ähnelt.
        /// </summary>
        public static string T_TorquePivotPointsWindow_TheValuesAreDifferent {
            get {
                return ResourceManager.GetString("T_TorquePivotPointsWindow_TheValuesAreDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Actual CDT: ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ActualCDT_3767 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ActualCDT_3767", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Actuator Type:​ ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ActuatorType_3760 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ActuatorType_3760", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Cancel_4507 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Cancel_4507", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Designation::​ ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Designation_3765 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Designation_3765", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Element could not be found. ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ElementCouldNotBeFound_3770 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ElementCouldNotBeFound_3770", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Element could not be converted. ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ElementNotConverted_3771 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ElementNotConverted_3771", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die An error occurred while loading the file. ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ErrorWhenLoadingFile_3773 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ErrorWhenLoadingFile_3773", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die File could not be opened ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_FileCouldNotBeOpenend_3772 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_FileCouldNotBeOpenend_3772", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Generated on: ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_GeneratedOn_4505 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_GeneratedOn_4505", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die If possible, use &quot;Read torque pivot points&quot; to get a pivot record. (&quot;Expert device parameters&quot;) ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_IfPossibleUseReadTorquePivotPo_3899 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_IfPossibleUseReadTorquePivotPo_3899", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Information_3807 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Information_3807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Load 2nd data record ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_LoadDataRecord_4506 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_LoadDataRecord_4506", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Depending on the actuator some pivot points could not be read or written. (e.g. Modbus actuator does not support the direct MWG-TorqueSwitch) ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_LoadTorquePivotPointsDepending_3757 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_LoadTorquePivotPointsDepending_3757", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die File name is empty. ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_MissingFileName_3780 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_MissingFileName_3780", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Parameter:​ ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Parameter_3763 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Parameter_3763", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Please check if the connected actuator supports the parameter &quot;{0}&quot;. ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_PleaseCheckIfConnectedActuator_3806 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_PleaseCheckIfConnectedActuator_3806", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read all ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ReadAll_3759 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ReadAll_3759", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read torque pivot points from actuator ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_ReadTorquePivotPointsFromPAS_4500 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_ReadTorquePivotPointsFromPAS_4500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Search for archived MWG torque pivot points ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_SearchForArchivedMWGTorquePivo_4502 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_SearchForArchivedMWGTorquePivo_4502", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Search for data records ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_SearchForDataRecords_4503 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_SearchForDataRecords_4503", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Size  (Nm):​ ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Size_3761 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Size_3761", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Status: ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Status_3769 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Status_3769", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Target CDT: ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_TargetCDT_3766 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_TargetCDT_3766", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Torque pivot points for MWG ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_TorquePivotPointsForMWG_3753 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_TorquePivotPointsForMWG_3753", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Torque pivot points from actuator ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_TorquePivotPointsFromPAS_4501 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_TorquePivotPointsFromPAS_4501", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Torque Pivot Points ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_TorquePivotPoints_3762 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_TorquePivotPoints_3762", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Type: ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Type_4504 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Type_4504", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Unit:​ ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Unit_3768 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Unit_3768", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Variant: ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_Variant_4499 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_Variant_4499", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Write all ähnelt.
        /// </summary>
        public static string T_TorquePivotPoints_WriteAll_3758 {
            get {
                return ResourceManager.GetString("T_TorquePivotPoints_WriteAll_3758", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die No characteristics are loaded ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartControl_NoCharacteristicsLoaded {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartControl_NoCharacteristicsLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Read Files ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartControl_ReadFiles {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartControl_ReadFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die No valid files found ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartViewModel_NovalidFilesFound {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartViewModel_NovalidFilesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Reference-Profile ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartViewModel_Reference {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartViewModel_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The comparison profile was started. ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartViewModel_TheCompareRunWasStarted {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartViewModel_TheCompareRunWasStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The reference-profile was started. ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartViewModel_TheReferenceRunWasStarted {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartViewModel_TheReferenceRunWasStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Comparison-Profile ähnelt.
        /// </summary>
        public static string T_TorqueProfilesChartViewModel_Vergleich {
            get {
                return ResourceManager.GetString("T_TorqueProfilesChartViewModel_Vergleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Discard ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_Discard {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_Discard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Generate warnings ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_GenerateWarnings {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_GenerateWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Level 1 ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_Level1 {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_Level1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Level 2 ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_Level2 {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_Level2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Profile move type ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_ProfileMoveType {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_ProfileMoveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Record reference profile ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_RecordReferenceProfile {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_RecordReferenceProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Swap between % and Nm ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_SwaptBetweenPercentAndNm {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_SwaptBetweenPercentAndNm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Tolerance areas ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_ToleranceAreas {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_ToleranceAreas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Warning levels ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsControl_WarningLevels {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsControl_WarningLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Close, Open ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsViewModel_CloseOpen {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsViewModel_CloseOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Close, Open, Close ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsViewModel_CloseOpenClose {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsViewModel_CloseOpenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Open, Close ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsViewModel_OpenClose {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsViewModel_OpenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Open, Close, Open ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsViewModel_OpenCloseOpen {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsViewModel_OpenCloseOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The tolerance areasmust not cross! ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsViewModel_TheToleranceAreasmustNotCross {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsViewModel_TheToleranceAreasmustNotCross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die No nominal specification/allowlist for the tolerance area of warning level 1 ist not allow. ähnelt.
        /// </summary>
        public static string T_TorqueProfilesSettingsViewModel_Warnlevel1IsNotAllowed {
            get {
                return ResourceManager.GetString("T_TorqueProfilesSettingsViewModel_Warnlevel1IsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Record comparison profile? ähnelt.
        /// </summary>
        public static string T_TorqueProfilesWindow_RecordeComparisonProfile {
            get {
                return ResourceManager.GetString("T_TorqueProfilesWindow_RecordeComparisonProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The torque profiles can only be recorded or run if the switch position is in local or sim.local mode. Please switch the actuator to the corresponding mode and retry the operation. ähnelt.
        /// </summary>
        public static string T_TorqueProfiles_WrongSwitchPositionMessage {
            get {
                return ResourceManager.GetString("T_TorqueProfiles_WrongSwitchPositionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Transferred ähnelt.
        /// </summary>
        public static string T_Transferred {
            get {
                return ResourceManager.GetString("T_Transferred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Transferring ähnelt.
        /// </summary>
        public static string T_Transferring {
            get {
                return ResourceManager.GetString("T_Transferring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Closing torque ähnelt.
        /// </summary>
        public static string T_TrippingTorqueClose {
            get {
                return ResourceManager.GetString("T_TrippingTorqueClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Opening torque ähnelt.
        /// </summary>
        public static string T_TrippingTorqueOpen {
            get {
                return ResourceManager.GetString("T_TrippingTorqueOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die For calculation of the unlock code an internet connection is required, but could not be established. Are you connected to the internet or have you configured your Proxy server correctly? ähnelt.
        /// </summary>
        public static string T_UnlockCodeService_ForCalculationOfUnlockCodeAnInternetConnectionIsRequired {
            get {
                return ResourceManager.GetString("T_UnlockCodeService_ForCalculationOfUnlockCodeAnInternetConnectionIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die A fault occurred. The enable code could not be validated because no current data records could be read from the switch/actuator. ähnelt.
        /// </summary>
        public static string T_UnlockFunctionDialog_AFaultOccurredTheEnableCode_923 {
            get {
                return ResourceManager.GetString("T_UnlockFunctionDialog_AFaultOccurredTheEnableCode_923", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Enable function for verification now! ähnelt.
        /// </summary>
        public static string T_UnlockFunctionDialog_EnableFunctionNow_916 {
            get {
                return ResourceManager.GetString("T_UnlockFunctionDialog_EnableFunctionNow_916", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Enable function ähnelt.
        /// </summary>
        public static string T_UnlockFunctionDialog_EnableFunction_913 {
            get {
                return ResourceManager.GetString("T_UnlockFunctionDialog_EnableFunction_913", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The entered enable code for verification is not valid. ähnelt.
        /// </summary>
        public static string T_UnlockFunctionDialog_EnteredEnableCodeIsInvalid_922 {
            get {
                return ResourceManager.GetString("T_UnlockFunctionDialog_EnteredEnableCodeIsInvalid_922", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Enable and Change Parameters ähnelt.
        /// </summary>
        public static string T_UnlockParameterDialog_EnableAndChangeParameters_4024 {
            get {
                return ResourceManager.GetString("T_UnlockParameterDialog_EnableAndChangeParameters_4024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Readonly parameters can be modified in the switch after unlock and writing to the switch. ähnelt.
        /// </summary>
        public static string T_UnlockParameterDialog_ReadonlyParametersCanBeMod_4023 {
            get {
                return ResourceManager.GetString("T_UnlockParameterDialog_ReadonlyParametersCanBeMod_4023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Switch has been successfully unlocked. ähnelt.
        /// </summary>
        public static string T_UnlockParameterDialog_UnlockWasSuccessful {
            get {
                return ResourceManager.GetString("T_UnlockParameterDialog_UnlockWasSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Continue editing ähnelt.
        /// </summary>
        public static string T_Unsaved_Changes_Continue_Editing {
            get {
                return ResourceManager.GetString("T_Unsaved_Changes_Continue_Editing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die This user has unsaved changes. Saving is required to persist the changes. ähnelt.
        /// </summary>
        public static string T_Unsaved_Changes_Message {
            get {
                return ResourceManager.GetString("T_Unsaved_Changes_Message", resourceCulture);
            }
        }
        
        public static string T_Unsaved_Changes_Title {
            get {
                return ResourceManager.GetString("T_Unsaved_Changes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die!!Aufhebung!!UnselectParametersInBranch ähnelt.
        /// </summary>
        public static string T_UnselectParametersInBranch {
            get {
                return ResourceManager.GetString("T_UnselectParametersInBranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string T_UpdateFirmware_DuringUpdateAnErrorOccurred {
            get {
                return ResourceManager.GetString("T_UpdateFirmware_DuringUpdateAnErrorOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Cancel Update ähnelt.
        /// </summary>
        public static string T_UpdateProgressViewModel_CancelUpdate {
            get {
                return ResourceManager.GetString("T_UpdateProgressViewModel_CancelUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Do you really want to cancel the update? ähnelt.
        /// </summary>
        public static string T_UpdateProgressViewModel_DoYouReallyWantToCancelUpdate {
            get {
                return ResourceManager.GetString("T_UpdateProgressViewModel_DoYouReallyWantToCancelUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Software Update ähnelt.
        /// </summary>
        public static string T_UpdateProgress_SoftwareUpdate {
            get {
                return ResourceManager.GetString("T_UpdateProgress_SoftwareUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Update is downloaded ähnelt.
        /// </summary>
        public static string T_UpdateProgress_UpdateisDownloaded {
            get {
                return ResourceManager.GetString("T_UpdateProgress_UpdateisDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Settings… ähnelt.
        /// </summary>
        public static string T_Update_Settings_377 {
            get {
                return ResourceManager.GetString("T_Update_Settings_377", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die The Application should search for updates ähnelt.
        /// </summary>
        public static string T_Update_TheApplicationShouldSearchForUpdates_380 {
            get {
                return ResourceManager.GetString("T_Update_TheApplicationShouldSearchForUpdates_380", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Update… ähnelt.
        /// </summary>
        public static string T_Update_Update_376 {
            get {
                return ResourceManager.GetString("T_Update_Update_376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Account disabled: ähnelt.
        /// </summary>
        public static string T_UserAdministration_AccountDisabled_123 {
            get {
                return ResourceManager.GetString("T_UserAdministration_AccountDisabled_123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string T_UserAdministration_Cancel_127 {
            get {
                return ResourceManager.GetString("T_UserAdministration_Cancel_127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ConfirmNewPassword ähnelt.
        /// </summary>
        public static string T_UserAdministration_ConfirmNewPassword_124 {
            get {
                return ResourceManager.GetString("T_UserAdministration_ConfirmNewPassword_124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Edit account data ähnelt.
        /// </summary>
        public static string T_UserAdministration_EditAccountData_122 {
            get {
                return ResourceManager.GetString("T_UserAdministration_EditAccountData_122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Edit ähnelt.
        /// </summary>
        public static string T_UserAdministration_Edit_129 {
            get {
                return ResourceManager.GetString("T_UserAdministration_Edit_129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Invalid character (Should not belong to 0x7F-0xFF). ähnelt.
        /// </summary>
        public static string T_UserAdministration_InvalidCharacter_260 {
            get {
                return ResourceManager.GetString("T_UserAdministration_InvalidCharacter_260", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die NewPassword ähnelt.
        /// </summary>
        public static string T_UserAdministration_NewPassword_125 {
            get {
                return ResourceManager.GetString("T_UserAdministration_NewPassword_125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Ok ähnelt.
        /// </summary>
        public static string T_UserAdministration_Ok_128 {
            get {
                return ResourceManager.GetString("T_UserAdministration_Ok_128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die User-Administration– ähnelt.
        /// </summary>
        public static string T_UserAdministration_UserAdministration_130 {
            get {
                return ResourceManager.GetString("T_UserAdministration_UserAdministration_130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die User level:​ ähnelt.
        /// </summary>
        public static string T_UserAdministration_UserLevel_499 {
            get {
                return ResourceManager.GetString("T_UserAdministration_UserLevel_499", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die User ähnelt.
        /// </summary>
        public static string T_UserAdministration_User_126 {
            get {
                return ResourceManager.GetString("T_UserAdministration_User_126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die E-Mail: ähnelt.
        /// </summary>
        public static string T_UserInfo_Mail {
            get {
                return ResourceManager.GetString("T_UserInfo_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Do you really want to log out? All commissioning activities will be stored as long as the database remains open. ähnelt.
        /// </summary>
        public static string T_UserLevelLogOffAndStopSimulationQuestion {
            get {
                return ResourceManager.GetString("T_UserLevelLogOffAndStopSimulationQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Not allowed in switch position 'remote'. ähnelt.
        /// </summary>
        public static string T_UserLevel_NotAllowedInSwitchPositionRemote {
            get {
                return ResourceManager.GetString("T_UserLevel_NotAllowedInSwitchPositionRemote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Attention: the user profile has changed! ähnelt.
        /// </summary>
        public static string T_UserProfileChanged {
            get {
                return ResourceManager.GetString("T_UserProfileChanged", resourceCulture);
            }
        }
        
        public static string T_UserRegistrationSalutation {
            get {
                return ResourceManager.GetString("T_UserRegistrationSalutation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ALRINIA Support App ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_ALRINIASupportApp_3925 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_ALRINIASupportApp_3925", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Change ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_Change_3923 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_Change_3923", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Directory ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_Directory_4029 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_Directory_4029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Exit ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_Exit_3926 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_Exit_3926", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Memory location for documents ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_MemoryLocationForDocuments_3922 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_MemoryLocationForDocuments_3922", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Minimize ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_Minimize_3927 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_Minimize_3927", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Please note that no documents will be created automatically via the application. ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_PleaseNoteThatNoDocumentsWill_4027 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_PleaseNoteThatNoDocumentsWill_4027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Reset ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_Reset_4025 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_Reset_4025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Select directory ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_SelectDirectory_4028 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_SelectDirectory_4028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Select what should happen on the start menus last entry ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_SelectWhatShouldHappenOnTheSt_3924 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_SelectWhatShouldHappenOnTheSt_3924", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Select ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_Select_4030 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_Select_4030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die User settings ähnelt.
        /// </summary>
        public static string T_UserSettingsScreen_UserSettings_4026 {
            get {
                return ResourceManager.GetString("T_UserSettingsScreen_UserSettings_4026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die Administrator ähnelt.
        /// </summary>
        public static string T_Users_Administrator_114 {
            get {
                return ResourceManager.GetString("T_Users_Administrator_114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht nach einer lokalisierten Zeichenfolge, die ALRINIA ähnelt.
        /// </summary>
        public static string T_Users_ALRINIA {
            get {
                return ResourceManager.GetString("T_Users_ALRINIA", resourceCulture);
            }
        }
    }
}
