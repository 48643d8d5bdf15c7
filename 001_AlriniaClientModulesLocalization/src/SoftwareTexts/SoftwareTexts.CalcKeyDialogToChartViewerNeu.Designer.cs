namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {

        public static string T_CalcKeyDialog_EnableFunction_1055 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_EnableFunction_1055", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_EnableSelectorSwitch_1085 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_EnableSelectorSwitch_1085", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_EnableUserLevel_1057 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_EnableUserLevel_1057", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_EnterMultilineCombinationsOfSerial_1075 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_EnterMultilineCombinationsOfSerial_1075", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_FunctionToBeEnabled_914 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_FunctionToBeEnabled_914", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_Function_920 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_Function_920", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_ID_1072 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_ID_1072", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_ModifyOrderNumber_1087 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_ModifyOrderNumber_1087", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_MultiportValve_1084 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_MultiportValve_1084", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_NoFunctionToBeEnabledHasBeenSelect_925 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_NoFunctionToBeEnabledHasBeenSelect_925", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_NoOrderNumberIndicated_1062 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_NoOrderNumberIndicated_1062", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_NoParameterToBeEnabledIndicated_1063 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_NoParameterToBeEnabledIndicated_1063", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_NoSerialNumberIndicated_924 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_NoSerialNumberIndicated_924", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_NoUserLevelIndicated_1064 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_NoUserLevelIndicated_1064", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_Number_1071 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_Number_1071", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_OrderNoSpecificPasswordCALCSERV_1058 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_OrderNoSpecificPasswordCALCSERV_1058", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_OrderNumbers_1077 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_OrderNumbers_1077", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_ParameterIDOnlyDigitsLeadingZerosE_1060 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_ParameterIDOnlyDigitsLeadingZerosE_1060", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_ParameterToBeChanged_1059 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_ParameterToBeChanged_1059", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_PasteFromClipboard_1074 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_PasteFromClipboard_1074", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_PIDControllerAsFromSoftwareVers08_1082 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_PIDControllerAsFromSoftwareVers08_1082", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_PIDController_1081 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_PIDController_1081", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_ProfibusDPV1Services_1080 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_ProfibusDPV1Services_1080", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_SerialNumbers_1076 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_SerialNumbers_1076", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_Start_1073 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_Start_1073", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_TableWasCopiedToBuffer_927 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_TableWasCopiedToBuffer_927", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_UserLevel_1061 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_UserLevel_1061", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeViewModel_OrderNumberS {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeViewModel_OrderNumberS", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeViewModel_OrderNumbersAndParameterIDs {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeViewModel_OrderNumbersAndParameterIDs", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeViewModel_SerialNumberS {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeViewModel_SerialNumberS", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeWindow_Calculate {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeWindow_Calculate", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeWindow_Copy {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeWindow_Copy", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeWindow_Freigabecode {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeWindow_Freigabecode", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeWindow_FunktionID {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeWindow_FunktionID", resourceCulture);
            }
        }
        
        public static string T_CalcUnlockCodeWindow_SentEMail {
            get {
                return ResourceManager.GetString("T_CalcUnlockCodeWindow_SentEMail", resourceCulture);
            }
        }
        
        public static string T_Camera_Permission_Required_Message {
            get {
                return ResourceManager.GetString("T_Camera_Permission_Required_Message", resourceCulture);
            }
        }
        
        public static string T_Camera_Permission_Required_Title {
            get {
                return ResourceManager.GetString("T_Camera_Permission_Required_Title", resourceCulture);
            }
        }
        
        public static string T_Cancel {
            get {
                return ResourceManager.GetString("T_Cancel", resourceCulture);
            }
        }
        
        public static string T_CancelEstablishingConnection {
            get {
                return ResourceManager.GetString("T_CancelEstablishingConnection", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_AssistantToCreateAnSDCard_787 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_AssistantToCreateAnSDCard_787", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_AttentionAllExistingFilesAreDele_781 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_AttentionAllExistingFilesAreDele_781", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_AvailableVersions_537 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_AvailableVersions_537", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_Browse_542 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_Browse_542", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_CreateFactorySettingsAndCopyWith_540 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_CreateFactorySettingsAndCopyWith_540", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_CreateSDCard_534 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_CreateSDCard_534", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_Create_541 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_Create_541", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_DetermineTargetDirectory_536 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_DetermineTargetDirectory_536", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_DirectoryNotFound_543 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_DirectoryNotFound_543", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_DoYouWishToCopyAllFilesToADirect_776 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_DoYouWishToCopyAllFilesToADirect_776", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_DoYouWishToMaintainTheCurrentsSe_769 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_DoYouWishToMaintainTheCurrentsSe_769", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_DoYouWishToUseTheSDCardOnceOrSev_772 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_DoYouWishToUseTheSDCardOnceOrSev_772", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_InvalidSerialNumber_544 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_InvalidSerialNumber_544", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_MaintainCurrentSettings_771 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_MaintainCurrentSettings_771", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_NumberOfUpdates_775 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_NumberOfUpdates_775", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_Preview_783 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_Preview_783", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_ReplaceCurrentSettingsByNewFacto_770 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_ReplaceCurrentSettingsByNewFacto_770", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SDCardHasBeenSuccessfullyCreated_539 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SDCardHasBeenSuccessfullyCreated_539", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SDCardIsBeingCreated_538 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SDCardIsBeingCreated_538", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SDCardIsUsedOnceTheContentsIsThe_773 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SDCardIsUsedOnceTheContentsIsThe_773", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SDCardIsUsedSeveralTimes_774 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SDCardIsUsedSeveralTimes_774", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SDCardOrDirectory_777 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SDCardOrDirectory_777", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SelectDrive_780 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SelectDrive_780", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SelectFirmware_535 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SelectFirmware_535", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_SelectTheDirectoryOfDestinationF_782 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_SelectTheDirectoryOfDestinationF_782", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_TheSDCardCreatorAssistantIsUsedT_768 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_TheSDCardCreatorAssistantIsUsedT_768", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_WriteToDirectory_779 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_WriteToDirectory_779", resourceCulture);
            }
        }
        
        public static string T_CardBuilderForm_WriteToSDCard_778 {
            get {
                return ResourceManager.GetString("T_CardBuilderForm_WriteToSDCard_778", resourceCulture);
            }
        }
        
        public static string T_CfgFile {
            get {
                return ResourceManager.GetString("T_CfgFile", resourceCulture);
            }
        }
        
        public static string T_CfgFiles {
            get {
                return ResourceManager.GetString("T_CfgFiles", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePasswordWatermarkNewPassword {
            get {
                return ResourceManager.GetString("T_ChangeDevicePasswordWatermarkNewPassword", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePasswordWatermarkNewPassword4Digits {
            get {
                return ResourceManager.GetString("T_ChangeDevicePasswordWatermarkNewPassword4Digits", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePasswordWatermarkOldPassword {
            get {
                return ResourceManager.GetString("T_ChangeDevicePasswordWatermarkOldPassword", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePasswordWatermarkRepeatNewPassword {
            get {
                return ResourceManager.GetString("T_ChangeDevicePasswordWatermarkRepeatNewPassword", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePasswordWindow_NewsPasswordForDevicelevel {
            get {
                return ResourceManager.GetString("T_ChangeDevicePasswordWindow_NewsPasswordForDevicelevel", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePasswordWindow_PassworForCurrentDeviceLevel {
            get {
                return ResourceManager.GetString("T_ChangeDevicePasswordWindow_PassworForCurrentDeviceLevel", resourceCulture);
            }
        }
        
        public static string T_ChangeDevicePassword_NoteForErrorCase {
            get {
                return ResourceManager.GetString("T_ChangeDevicePassword_NoteForErrorCase", resourceCulture);
            }
        }
        
        public static string T_ChangedParametersAdoptedAndReadyDoWrite {
            get {
                return ResourceManager.GetString("T_ChangedParametersAdoptedAndReadyDoWrite", resourceCulture);
            }
        }
        
        public static string T_ChangeOperationMode {
            get {
                return ResourceManager.GetString("T_ChangeOperationMode", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordDialog_HeaderFirstStep {
            get {
                return ResourceManager.GetString("T_ChangePasswordDialog_HeaderFirstStep", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordDialog_HeaderSecondStep {
            get {
                return ResourceManager.GetString("T_ChangePasswordDialog_HeaderSecondStep", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordOnlyViaCloudPossible {
            get {
                return ResourceManager.GetString("T_ChangePasswordOnlyViaCloudPossible", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordSelectLevel {
            get {
                return ResourceManager.GetString("T_ChangePasswordSelectLevel", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_CurrentPasswordWasntInserted {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_CurrentPasswordWasntInserted", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_ErrorWhileChangingPassword {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_ErrorWhileChangingPassword", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_InputStillIncomplete {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_InputStillIncomplete", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_NoValidUserLevelSelected {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_NoValidUserLevelSelected", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_OldPasswordWasntInserted {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_OldPasswordWasntInserted", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_PasswordChanged {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_PasswordChanged", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_PasswordHaveToBe4Numbers {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_PasswordHaveToBe4Numbers", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_PasswordHaveToBe6Numbers {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_PasswordHaveToBe6Numbers", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_PasswordHaveToBe8Characters {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_PasswordHaveToBe8Characters", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_PasswordSuccessfullyChanged {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_PasswordSuccessfullyChanged", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindowViewModel_ThePasswordsAreNotIdentically {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindowViewModel_ThePasswordsAreNotIdentically", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindow_NewPassword {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindow_NewPassword", resourceCulture);
            }
        }
        
        public static string T_ChangePasswordWindow_OldPassword {
            get {
                return ResourceManager.GetString("T_ChangePasswordWindow_OldPassword", resourceCulture);
            }
        }
        
        public static string T_ChangeProfoxOperationMode {
            get {
                return ResourceManager.GetString("T_ChangeProfoxOperationMode", resourceCulture);
            }
        }
        
        public static string T_ChangeUserAccountOnlyViaCloudPossible {
            get {
                return ResourceManager.GetString("T_ChangeUserAccountOnlyViaCloudPossible", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_And_952 {
            get {
                return ResourceManager.GetString("T_ChartSettings_And_952", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_Attribute_820 {
            get {
                return ResourceManager.GetString("T_ChartSettings_Attribute_820", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_AutomaticChartUpdate_942 {
            get {
                return ResourceManager.GetString("T_ChartSettings_AutomaticChartUpdate_942", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_DataPoints_3578 {
            get {
                return ResourceManager.GetString("T_ChartSettings_DataPoints_3578", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_DeleteMarker_821 {
            get {
                return ResourceManager.GetString("T_ChartSettings_DeleteMarker_821", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_Difference_858 {
            get {
                return ResourceManager.GetString("T_ChartSettings_Difference_858", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_DisplayToolTips_825 {
            get {
                return ResourceManager.GetString("T_ChartSettings_DisplayToolTips_825", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_EnumValues_824 {
            get {
                return ResourceManager.GetString("T_ChartSettings_EnumValues_824", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_LimitLmportLongtermRecording_3577 {
            get {
                return ResourceManager.GetString("T_ChartSettings_LimitLmportLongtermRecording_3577", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_Marker_936 {
            get {
                return ResourceManager.GetString("T_ChartSettings_Marker_936", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_Max_816 {
            get {
                return ResourceManager.GetString("T_ChartSettings_Max_816", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_Min_815 {
            get {
                return ResourceManager.GetString("T_ChartSettings_Min_815", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_OscilloscopicEffect_940 {
            get {
                return ResourceManager.GetString("T_ChartSettings_OscilloscopicEffect_940", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_TimeAxis_944 {
            get {
                return ResourceManager.GetString("T_ChartSettings_TimeAxis_944", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_UpdateInterval_941 {
            get {
                return ResourceManager.GetString("T_ChartSettings_UpdateInterval_941", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_VisibleAreaIsAutomaticallyAdaptedD_943 {
            get {
                return ResourceManager.GetString("T_ChartSettings_VisibleAreaIsAutomaticallyAdaptedD_943", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_WidthOfDisplayedIntervalInSeconds_945 {
            get {
                return ResourceManager.GetString("T_ChartSettings_WidthOfDisplayedIntervalInSeconds_945", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_WidthOfTimeWindow_814 {
            get {
                return ResourceManager.GetString("T_ChartSettings_WidthOfTimeWindow_814", resourceCulture);
            }
        }
        
        public static string T_ChartSettings_Zoom100_810 {
            get {
                return ResourceManager.GetString("T_ChartSettings_Zoom100_810", resourceCulture);
            }
        }
        
        public static string T_Charts_BooleanProcessData_803 {
            get {
                return ResourceManager.GetString("T_Charts_BooleanProcessData_803", resourceCulture);
            }
        }
        
        public static string T_Charts_BooleanProcessDate_829 {
            get {
                return ResourceManager.GetString("T_Charts_BooleanProcessDate_829", resourceCulture);
            }
        }
        
        public static string T_Charts_ChartRepresentationSelectProcessDateFromT_968 {
            get {
                return ResourceManager.GetString("T_Charts_ChartRepresentationSelectProcessDateFromT_968", resourceCulture);
            }
        }
        
        public static string T_Charts_DeleteSelectedChart_939 {
            get {
                return ResourceManager.GetString("T_Charts_DeleteSelectedChart_939", resourceCulture);
            }
        }
        
        public static string T_Charts_EnumeratedProcessDataAndOperationCommands_804 {
            get {
                return ResourceManager.GetString("T_Charts_EnumeratedProcessDataAndOperationCommands_804", resourceCulture);
            }
        }
        
        public static string T_Charts_EnumeratedProcessDateOrOperationCommand_830 {
            get {
                return ResourceManager.GetString("T_Charts_EnumeratedProcessDateOrOperationCommand_830", resourceCulture);
            }
        }
        
        public static string T_Charts_False_854 {
            get {
                return ResourceManager.GetString("T_Charts_False_854", resourceCulture);
            }
        }
        
        public static string T_Charts_HideLegend_937 {
            get {
                return ResourceManager.GetString("T_Charts_HideLegend_937", resourceCulture);
            }
        }
        
        public static string T_Charts_NumericalProcessData_802 {
            get {
                return ResourceManager.GetString("T_Charts_NumericalProcessData_802", resourceCulture);
            }
        }
        
        public static string T_Charts_NumericalProcessDate_828 {
            get {
                return ResourceManager.GetString("T_Charts_NumericalProcessDate_828", resourceCulture);
            }
        }
        
        public static string T_Charts_ShowLegend_938 {
            get {
                return ResourceManager.GetString("T_Charts_ShowLegend_938", resourceCulture);
            }
        }
        
        public static string T_Charts_TimeS_849 {
            get {
                return ResourceManager.GetString("T_Charts_TimeS_849", resourceCulture);
            }
        }
        
        public static string T_Charts_True_853 {
            get {
                return ResourceManager.GetString("T_Charts_True_853", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_Acceleration_4421 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_Acceleration_4421", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_AccumulatorPressure_4396 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_AccumulatorPressure_4396", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_ACTUALPosition_4394 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_ACTUALPosition_4394", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_ActuatorControls_4393 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_ActuatorControls_4393", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_AutomaticallyAveraged_4415 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_AutomaticallyAveraged_4415", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_Automatic_4414 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_Automatic_4414", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_CylinderPresure_4397 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_CylinderPresure_4397", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_Designation_4410 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_Designation_4410", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_Disruption_4446 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_Disruption_4446", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_ExportFailedAtLeastOneFileCouldNo_4497 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_ExportFailedAtLeastOneFileCouldNo_4497", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_ExportWasSuccessful_4496 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_ExportWasSuccessful_4496", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_FrequencyAcceleration_4391 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_FrequencyAcceleration_4391", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_HumidityTime_4386 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_HumidityTime_4386", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_Manual_4413 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_Manual_4413", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_MinimumTrippingTorqueNm_4404 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_MinimumTrippingTorqueNm_4404", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_MotorRunningTimeTemperature_4383 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_MotorRunningTimeTemperature_4383", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_MotorRunningTimeTorque_4389 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_MotorRunningTimeTorque_4389", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_MotorRunningTimeTravel_4382 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_MotorRunningTimeTravel_4382", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_MotorRunningTime_4419 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_MotorRunningTime_4419", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_NominalTorqueNm_4402 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_NominalTorqueNm_4402", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_NumberOfMeasurements_4398 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_NumberOfMeasurements_4398", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_NumberOfTurns_4409 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_NumberOfTurns_4409", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_OpenCharacteristicsFiles_4379 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_OpenCharacteristicsFiles_4379", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_OperatingTime_4405 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_OperatingTime_4405", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_PositionTime_4387 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_PositionTime_4387", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_PressureTime_4388 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_PressureTime_4388", resourceCulture);
            }
        }
        
        public static string T_ChartViewerNeu_Pressure_4420 {
            get {
                return ResourceManager.GetString("T_ChartViewerNeu_Pressure_4420", resourceCulture);
            }
        }
    }
}
