namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_RemoteControlDialogViewModel_DeactivationOfEndPosClose {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_DeactivationOfEndPosClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_DeactivationOfEndPosOpen {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_DeactivationOfEndPosOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_DuringReleaseOfControlAnErrorOccurred {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_DuringReleaseOfControlAnErrorOccurred", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_DuringTakeOverControlAnErrorOccurred {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_DuringTakeOverControlAnErrorOccurred", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_EndPositionsSet {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_EndPositionsSet", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_EndPosSet {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_EndPosSet", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_EndPosSuccessfullySet {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_EndPosSuccessfullySet", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_EnPosIsSet {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_EnPosIsSet", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_EnPositionSet {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_EnPositionSet", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_ErrorDuringActivationOfEndPosClose {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_ErrorDuringActivationOfEndPosClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_ErrorDuringActivationOfEndPosOpen {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_ErrorDuringActivationOfEndPosOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_ErrorDuringSettingEndPos {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_ErrorDuringSettingEndPos", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialogViewModel_UpdateSubscriptions {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_UpdateSubscriptions", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_AcceptControlMode_314 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_AcceptControlMode_314", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_AdjustEndPositionCLOSE {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_AdjustEndPositionCLOSE", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_AdjustEndPositionOPEN {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_AdjustEndPositionOPEN", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_CancelFunction_3698 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_CancelFunction_3698", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_CLOSE_312 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_CLOSE_312", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_ConnectionEstablished_3701 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_ConnectionEstablished_3701", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_ControlInREMOTEModeNotPermis_303 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_ControlInREMOTEModeNotPermis_303", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_ControlInREMOTEModePermissib_304 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_ControlInREMOTEModePermissib_304", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Controls_468 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Controls_468", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_DisplayTorque {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_DisplayTorque", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_EndPositionCLOSEDAndEndPosit_4037 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_EndPositionCLOSEDAndEndPosit_4037", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_EndPositionOPENAndEndPositio_4035 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_EndPositionOPENAndEndPositio_4035", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Fault_3707 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Fault_3707", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_FunctionStarted_3702 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_FunctionStarted_3702", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_IfTheValueInThisFieldIsSuper_4034 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_IfTheValueInThisFieldIsSuper_4034", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_IfTheValueInThisFieldIsSuper_4036 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_IfTheValueInThisFieldIsSuper_4036", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_InitialisationComplete_3700 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_InitialisationComplete_3700", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Latest {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Latest", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_LimitSwitch_3694 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_LimitSwitch_3694", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_LocalOperation_308 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_LocalOperation_308", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_MemorisedValues_4316 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_MemorisedValues_4316", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_OnlyValuesBetweenMINAndMAXAr_4040 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_OnlyValuesBetweenMINAndMAXAr_4040", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_OPEN_310 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_OPEN_310", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_OperatingTimeClose {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_OperatingTimeClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_OperatingTimeOpen {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_OperatingTimeOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_PositionAndTorque {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_PositionAndTorque", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_PositionSwitch {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_PositionSwitch", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Position_305 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Position_305", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_RemoteControlAC2_3704 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_RemoteControlAC2_3704", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_RemoteControlSGx_3705 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_RemoteControlSGx_3705", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_RemoteControl_316 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_RemoteControl_316", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_RemoteOperation_309 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_RemoteOperation_309", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_RenderControl_3818 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_RenderControl_3818", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Reset_313 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Reset_313", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_SetEndPositionCLOSED_3695 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_SetEndPositionCLOSED_3695", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_SetEndPositionOPEN_3696 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_SetEndPositionOPEN_3696", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_SetEndPosition_3697 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_SetEndPosition_3697", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_SetLimitSwitchingWithDirecti_3699 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_SetLimitSwitchingWithDirecti_3699", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_SetLimitSwitching_3691 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_SetLimitSwitching_3691", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Set_4317 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Set_4317", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_StatusLEDs {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_StatusLEDs", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_StatusLED_3693 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_StatusLED_3693", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Stop {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Stop", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_STOP_311 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_STOP_311", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Stroke_3709 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Stroke_3709", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_SwitchPosition_307 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_SwitchPosition_307", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_TheOppositeEndPositionWasSet_4039 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_TheOppositeEndPositionWasSet_4039", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_Torque_306 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_Torque_306", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_UnitForTorque_315 {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_UnitForTorque_315", resourceCulture);
            }
        }
        
        public static string T_RemoteControlDialog_UntilNow {
            get {
                return ResourceManager.GetString("T_RemoteControlDialog_UntilNow", resourceCulture);
            }
        }
        
        public static string T_RemoteControlView_UpdateRequired {
            get {
                return ResourceManager.GetString("T_RemoteControlView_UpdateRequired", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ActuatorIsDriving {
            get {
                return ResourceManager.GetString("T_RemoteControl_ActuatorIsDriving", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ActuatorIsDrivingSettingEndPositionNotPossible {
            get {
                return ResourceManager.GetString("T_RemoteControl_ActuatorIsDrivingSettingEndPositionNotPossible", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ActuatorNotConnected {
            get {
                return ResourceManager.GetString("T_RemoteControl_ActuatorNotConnected", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ActuatorSize {
            get {
                return ResourceManager.GetString("T_RemoteControl_ActuatorSize", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_BlueLedDescriptionSGxSVx {
            get {
                return ResourceManager.GetString("T_RemoteControl_BlueLedDescriptionSGxSVx", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CalculatedIncrements {
            get {
                return ResourceManager.GetString("T_RemoteControl_CalculatedIncrements", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CalculatedMwgIncrementsForGivenRevolutions {
            get {
                return ResourceManager.GetString("T_RemoteControl_CalculatedMwgIncrementsForGivenRevolutions", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CalculatedMwgIncrementsForGivenSwivleAngle {
            get {
                return ResourceManager.GetString("T_RemoteControl_CalculatedMwgIncrementsForGivenSwivleAngle", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CancelSetEndPositionClose {
            get {
                return ResourceManager.GetString("T_RemoteControl_CancelSetEndPositionClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CancelSetEndPositionOpen {
            get {
                return ResourceManager.GetString("T_RemoteControl_CancelSetEndPositionOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CloseEqualsCurrent {
            get {
                return ResourceManager.GetString("T_RemoteControl_CloseEqualsCurrent", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CommunicationToActuatorIsBusy {
            get {
                return ResourceManager.GetString("T_RemoteControl_CommunicationToActuatorIsBusy", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ControlTaken {
            get {
                return ResourceManager.GetString("T_RemoteControl_ControlTaken", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CurrentMwgPosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_CurrentMwgPosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_Degrees {
            get {
                return ResourceManager.GetString("T_RemoteControl_Degrees", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_DeltaCloseCurrent {
            get {
                return ResourceManager.GetString("T_RemoteControl_DeltaCloseCurrent", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_DeltaCurrentOpen {
            get {
                return ResourceManager.GetString("T_RemoteControl_DeltaCurrentOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_DriveButton {
            get {
                return ResourceManager.GetString("T_RemoteControl_DriveButton", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_DriveCommandError {
            get {
                return ResourceManager.GetString("T_RemoteControl_DriveCommandError", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_DriveFunctionHeader {
            get {
                return ResourceManager.GetString("T_RemoteControl_DriveFunctionHeader", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_EditEndPositionClose {
            get {
                return ResourceManager.GetString("T_RemoteControl_EditEndPositionClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_EditEndPositionOpen {
            get {
                return ResourceManager.GetString("T_RemoteControl_EditEndPositionOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_EndPositionHeader {
            get {
                return ResourceManager.GetString("T_RemoteControl_EndPositionHeader", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorCancelSetEndPosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorCancelSetEndPosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorWritingCommandParameterClose {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorWritingCommandParameterClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorWritingCommandParameterOpen {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorWritingCommandParameterOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorWritingCommandParameterStartSetEndPosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorWritingCommandParameterStartSetEndPosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorWritingCommandParameterWithStroke {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorWritingCommandParameterWithStroke", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorWritingCommandParameterWithStrokeValue {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorWritingCommandParameterWithStrokeValue", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ExecuteCommand {
            get {
                return ResourceManager.GetString("T_RemoteControl_ExecuteCommand", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_GetControlFirst {
            get {
                return ResourceManager.GetString("T_RemoteControl_GetControlFirst", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_GetRemoteControlFailed {
            get {
                return ResourceManager.GetString("T_RemoteControl_GetRemoteControlFailed", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_HintSetEndPositionViaServiceInterfaceNotActiveAC2 {
            get {
                return ResourceManager.GetString("T_RemoteControl_HintSetEndPositionViaServiceInterfaceNotActiveAC2", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_HintSetEndPositionViaServiceInterfaceNotActiveProfox {
            get {
                return ResourceManager.GetString("T_RemoteControl_HintSetEndPositionViaServiceInterfaceNotActiveProfox", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_InstalledMwgType {
            get {
                return ResourceManager.GetString("T_RemoteControl_InstalledMwgType", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_LedsHeader {
            get {
                return ResourceManager.GetString("T_RemoteControl_LedsHeader", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_Local {
            get {
                return ResourceManager.GetString("T_RemoteControl_Local", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MpvActuatorSetEndPositionNotPossible {
            get {
                return ResourceManager.GetString("T_RemoteControl_MpvActuatorSetEndPositionNotPossible", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MwgIncrements {
            get {
                return ResourceManager.GetString("T_RemoteControl_MwgIncrements", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MwgIncrementsPer360Degrees {
            get {
                return ResourceManager.GetString("T_RemoteControl_MwgIncrementsPer360Degrees", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MwgIncrementsPerRevolution {
            get {
                return ResourceManager.GetString("T_RemoteControl_MwgIncrementsPerRevolution", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MwgIncrementsPerStroke {
            get {
                return ResourceManager.GetString("T_RemoteControl_MwgIncrementsPerStroke", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MwgIncrementsShort {
            get {
                return ResourceManager.GetString("T_RemoteControl_MwgIncrementsShort", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_MwgNotAvailable {
            get {
                return ResourceManager.GetString("T_RemoteControl_MwgNotAvailable", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_NewMwgPositions {
            get {
                return ResourceManager.GetString("T_RemoteControl_NewMwgPositions", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_NoEndPositionSelected {
            get {
                return ResourceManager.GetString("T_RemoteControl_NoEndPositionSelected", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_OpenEqualsCurrent {
            get {
                return ResourceManager.GetString("T_RemoteControl_OpenEqualsCurrent", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_OppositeEndpositionIn {
            get {
                return ResourceManager.GetString("T_RemoteControl_OppositeEndpositionIn", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_RevolutionsPerStroke {
            get {
                return ResourceManager.GetString("T_RemoteControl_RevolutionsPerStroke", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_RevolutionsPerStrokeCloseToOpen {
            get {
                return ResourceManager.GetString("T_RemoteControl_RevolutionsPerStrokeCloseToOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SelectActuatorModel {
            get {
                return ResourceManager.GetString("T_RemoteControl_SelectActuatorModel", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SelectEndPosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_SelectEndPosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SelectorSwitchMustBeInPositionLocal {
            get {
                return ResourceManager.GetString("T_RemoteControl_SelectorSwitchMustBeInPositionLocal", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SelectorSwitchMustBeInPositionLocalOrRemote {
            get {
                return ResourceManager.GetString("T_RemoteControl_SelectorSwitchMustBeInPositionLocalOrRemote", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SelfHolding {
            get {
                return ResourceManager.GetString("T_RemoteControl_SelfHolding", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ServiceDeactivated {
            get {
                return ResourceManager.GetString("T_RemoteControl_ServiceDeactivated", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetAlsoOppositeEndPositionClose {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetAlsoOppositeEndPositionClose", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetAlsoOppositeEndPositionOpen {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetAlsoOppositeEndPositionOpen", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetBothEndPositionsNow {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetBothEndPositionsNow", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionNotSupportedByCurrentProduct {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionNotSupportedByCurrentProduct", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionNow {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionNow", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SettingEndPositionsNotAllowedViaCdtOrApp {
            get {
                return ResourceManager.GetString("T_RemoteControl_SettingEndPositionsNotAllowedViaCdtOrApp", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SettingEndPositionsViaServiceInterfaceLocked {
            get {
                return ResourceManager.GetString("T_RemoteControl_SettingEndPositionsViaServiceInterfaceLocked", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SettingEndPositionsViaServiceInterfaceNotByFwVersionSupported {
            get {
                return ResourceManager.GetString("T_RemoteControl_SettingEndPositionsViaServiceInterfaceNotByFwVersionSupported", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_StartComparativeProfile {
            get {
                return ResourceManager.GetString("T_RemoteControl_StartComparativeProfile", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_StartComparativeProfileTitle {
            get {
                return ResourceManager.GetString("T_RemoteControl_StartComparativeProfileTitle", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SwitchAndDriveFunction {
            get {
                return ResourceManager.GetString("T_RemoteControl_SwitchAndDriveFunction", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SwivelAngle {
            get {
                return ResourceManager.GetString("T_RemoteControl_SwivelAngle", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SwivleAngle {
            get {
                return ResourceManager.GetString("T_RemoteControl_SwivleAngle", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_TakeControlWasPreventedByDriveConfiguration {
            get {
                return ResourceManager.GetString("T_RemoteControl_TakeControlWasPreventedByDriveConfiguration", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_TipOperation {
            get {
                return ResourceManager.GetString("T_RemoteControl_TipOperation", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_TotalReductionRatio {
            get {
                return ResourceManager.GetString("T_RemoteControl_TotalReductionRatio", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_TotalReductionRatioRounded {
            get {
                return ResourceManager.GetString("T_RemoteControl_TotalReductionRatioRounded", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_UnitDownforce {
            get {
                return ResourceManager.GetString("T_RemoteControl_UnitDownforce", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_UserLevelNotSufficient {
            get {
                return ResourceManager.GetString("T_RemoteControl_UserLevelNotSufficient", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_WrongOperationMode {
            get {
                return ResourceManager.GetString("T_RemoteControl_WrongOperationMode", resourceCulture);
            }
        }
        
        public static string T_RequestPermission {
            get {
                return ResourceManager.GetString("T_RequestPermission", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordScreen_AnEmailWasSentToYouWithALink_3322 {
            get {
                return ResourceManager.GetString("T_ResetPasswordScreen_AnEmailWasSentToYouWithALink_3322", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordScreen_IfYouHaveForgottenYourPasswo_3324 {
            get {
                return ResourceManager.GetString("T_ResetPasswordScreen_IfYouHaveForgottenYourPasswo_3324", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordScreen_NoUserExistsWithTheEmailAddr_3323 {
            get {
                return ResourceManager.GetString("T_ResetPasswordScreen_NoUserExistsWithTheEmailAddr_3323", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordScreen_NoUserNameSpecified_3321 {
            get {
                return ResourceManager.GetString("T_ResetPasswordScreen_NoUserNameSpecified_3321", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordScreen_ResetPassword_3319 {
            get {
                return ResourceManager.GetString("T_ResetPasswordScreen_ResetPassword_3319", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordScreen_ResetPassword_3320 {
            get {
                return ResourceManager.GetString("T_ResetPasswordScreen_ResetPassword_3320", resourceCulture);
            }
        }
        
        public static string T_ResetPasswordViewModel_ThePasswordIsBeingResetedPleaseWait {
            get {
                return ResourceManager.GetString("T_ResetPasswordViewModel_ThePasswordIsBeingResetedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_ResetPassword_MailAddress {
            get {
                return ResourceManager.GetString("T_ResetPassword_MailAddress", resourceCulture);
            }
        }
        
        public static string T_RestartActuatorControl_BusyMessage {
            get {
                return ResourceManager.GetString("T_RestartActuatorControl_BusyMessage", resourceCulture);
            }
        }
        
        public static string T_RestartActuatorControl_Error {
            get {
                return ResourceManager.GetString("T_RestartActuatorControl_Error", resourceCulture);
            }
        }
        
        public static string T_RestartActuatorControl_QuestionCaption {
            get {
                return ResourceManager.GetString("T_RestartActuatorControl_QuestionCaption", resourceCulture);
            }
        }
        
        public static string T_RestartActuatorControl_QuestionText {
            get {
                return ResourceManager.GetString("T_RestartActuatorControl_QuestionText", resourceCulture);
            }
        }
        
        public static string T_RestartActuatorControl_Success {
            get {
                return ResourceManager.GetString("T_RestartActuatorControl_Success", resourceCulture);
            }
        }
        
        public static string T_Restart_Restart_369 {
            get {
                return ResourceManager.GetString("T_Restart_Restart_369", resourceCulture);
            }
        }
        
        public static string T_Restart_TheUpdateOfCDTIsNowCompleteToActivateThe_370 {
            get {
                return ResourceManager.GetString("T_Restart_TheUpdateOfCDTIsNowCompleteToActivateThe_370", resourceCulture);
            }
        }
        
        public static string T_ResxFile {
            get {
                return ResourceManager.GetString("T_ResxFile", resourceCulture);
            }
        }
        
        public static string T_ResxFiles {
            get {
                return ResourceManager.GetString("T_ResxFiles", resourceCulture);
            }
        }
    }
}
