namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_Users_DeviceSpecialist_113 {
            get {
                return ResourceManager.GetString("T_Users_DeviceSpecialist_113", resourceCulture);
            }
        }
        
        public static string T_Users_MaintenanceStaff_112 {
            get {
                return ResourceManager.GetString("T_Users_MaintenanceStaff_112", resourceCulture);
            }
        }
        
        public static string T_Users_Observer_110 {
            get {
                return ResourceManager.GetString("T_Users_Observer_110", resourceCulture);
            }
        }
        
        public static string T_Users_Operator_111 {
            get {
                return ResourceManager.GetString("T_Users_Operator_111", resourceCulture);
            }
        }
        
        public static string T_Users_Service {
            get {
                return ResourceManager.GetString("T_Users_Service", resourceCulture);
            }
        }
        
        public static string T_UserViewModel_ConnectToInternetForMoreFunctionality {
            get {
                return ResourceManager.GetString("T_UserViewModel_ConnectToInternetForMoreFunctionality", resourceCulture);
            }
        }
        
        public static string T_ValueNotAllowed {
            get {
                return ResourceManager.GetString("T_ValueNotAllowed", resourceCulture);
            }
        }
        
        public static string T_ValueStateToTextConverter_ActuatorValue {
            get {
                return ResourceManager.GetString("T_ValueStateToTextConverter_ActuatorValue", resourceCulture);
            }
        }
        
        public static string T_ValueStateToTextConverter_ChangedValueIsTransferredForSimulation {
            get {
                return ResourceManager.GetString("T_ValueStateToTextConverter_ChangedValueIsTransferredForSimulation", resourceCulture);
            }
        }
        
        public static string T_ValueStateToTextConverter_ChangedValueIsTransferredToActuatorByNow {
            get {
                return ResourceManager.GetString("T_ValueStateToTextConverter_ChangedValueIsTransferredToActuatorByNow", resourceCulture);
            }
        }
        
        public static string T_ValueStateToTextConverter_Subscribed {
            get {
                return ResourceManager.GetString("T_ValueStateToTextConverter_Subscribed", resourceCulture);
            }
        }
        
        public static string T_ValueStateToTextConverter_ValueIsChangedButNotTransferredToActuatorYet {
            get {
                return ResourceManager.GetString("T_ValueStateToTextConverter_ValueIsChangedButNotTransferredToActuatorYet", resourceCulture);
            }
        }
        
        public static string T_VersionDetails {
            get {
                return ResourceManager.GetString("T_VersionDetails", resourceCulture);
            }
        }
        
        public static string T_View {
            get {
                return ResourceManager.GetString("T_View", resourceCulture);
            }
        }
        
        public static string T_View_AllEntries_700 {
            get {
                return ResourceManager.GetString("T_View_AllEntries_700", resourceCulture);
            }
        }
        
        public static string T_View_DifferentEntries_702 {
            get {
                return ResourceManager.GetString("T_View_DifferentEntries_702", resourceCulture);
            }
        }
        
        public static string T_View_IdenticalEntries_701 {
            get {
                return ResourceManager.GetString("T_View_IdenticalEntries_701", resourceCulture);
            }
        }
        
        public static string T_VisibilityOptionsWindow_INPUTRegister {
            get {
                return ResourceManager.GetString("T_VisibilityOptionsWindow_INPUTRegister", resourceCulture);
            }
        }
        
        public static string T_VisibilityOptionsWindow_OUTPUTRegister {
            get {
                return ResourceManager.GetString("T_VisibilityOptionsWindow_OUTPUTRegister", resourceCulture);
            }
        }
        
        public static string T_Warning {
            get {
                return ResourceManager.GetString("T_Warning", resourceCulture);
            }
        }
        
        public static string T_WebScreen_ALRINIAFacebook_3719 {
            get {
                return ResourceManager.GetString("T_WebScreen_ALRINIAFacebook_3719", resourceCulture);
            }
        }
        
        public static string T_WebScreen_ALRINIALinkedIn_3778 {
            get {
                return ResourceManager.GetString("T_WebScreen_ALRINIALinkedIn_3778", resourceCulture);
            }
        }
        
        public static string T_WebScreen_ALRINIAVideosOnYouTube_3446 {
            get {
                return ResourceManager.GetString("T_WebScreen_ALRINIAVideosOnYouTube_3446", resourceCulture);
            }
        }
        
        public static string T_WebScreen_AUMAWWW_3443 {
            get {
                return ResourceManager.GetString("T_WebScreen_AUMAWWW_3443", resourceCulture);
            }
        }
        
        public static string T_WebScreen_AUMAXING_3720 {
            get {
                return ResourceManager.GetString("T_WebScreen_AUMAXING_3720", resourceCulture);
            }
        }
        
        public static string T_WebScreen_ALRINIAYouTube_3444 {
            get {
                return ResourceManager.GetString("T_WebScreen_ALRINIAYouTube_3444", resourceCulture);
            }
        }
        
        public static string T_WebScreen_Loading_3447 {
            get {
                return ResourceManager.GetString("T_WebScreen_Loading_3447", resourceCulture);
            }
        }
        
        public static string T_WebScreen_Videos_3445 {
            get {
                return ResourceManager.GetString("T_WebScreen_Videos_3445", resourceCulture);
            }
        }
        
        public static string T_WebScreen_WWW_3442 {
            get {
                return ResourceManager.GetString("T_WebScreen_WWW_3442", resourceCulture);
            }
        }
        
        public static string T_WebService_3DSolidModelForYourALRINIAActuator_3888 {
            get {
                return ResourceManager.GetString("T_WebService_3DSolidModelForYourALRINIAActuator_3888", resourceCulture);
            }
        }
        
        public static string T_WebService_3DSolidModel_3883 {
            get {
                return ResourceManager.GetString("T_WebService_3DSolidModel_3883", resourceCulture);
            }
        }
        
        public static string T_WebService_ConfirmEmailAddress_3889 {
            get {
                return ResourceManager.GetString("T_WebService_ConfirmEmailAddress_3889", resourceCulture);
            }
        }
        
        public static string T_WebService_DearNameNEWLINEYouHaveReceivedThisEma_3890 {
            get {
                return ResourceManager.GetString("T_WebService_DearNameNEWLINEYouHaveReceivedThisEma_3890", resourceCulture);
            }
        }
        
        public static string T_WebService_DearNameNEWLINEYouHaveRequestedANewPa_3894 {
            get {
                return ResourceManager.GetString("T_WebService_DearNameNEWLINEYouHaveRequestedANewPa_3894", resourceCulture);
            }
        }
        
        public static string T_WebService_DearNameNEWLINEYouHaveRequestedANewPa_3896 {
            get {
                return ResourceManager.GetString("T_WebService_DearNameNEWLINEYouHaveRequestedANewPa_3896", resourceCulture);
            }
        }
        
        public static string T_WebService_GetTheInspectionCertificateOfYourALRINIA_3849 {
            get {
                return ResourceManager.GetString("T_WebService_GetTheInspectionCertificateOfYourALRINIA_3849", resourceCulture);
            }
        }
        
        public static string T_WebService_InformationAboutYourALRINIAActuator_3855 {
            get {
                return ResourceManager.GetString("T_WebService_InformationAboutYourALRINIAActuator_3855", resourceCulture);
            }
        }
        
        public static string T_WebService_InformationForTheCorrectWiringOfYourA_3851 {
            get {
                return ResourceManager.GetString("T_WebService_InformationForTheCorrectWiringOfYourA_3851", resourceCulture);
            }
        }
        
        public static string T_WebService_InspectionCertificate_3848 {
            get {
                return ResourceManager.GetString("T_WebService_InspectionCertificate_3848", resourceCulture);
            }
        }
        
        public static string T_WebService_LegendToTheWiringDiagram_3853 {
            get {
                return ResourceManager.GetString("T_WebService_LegendToTheWiringDiagram_3853", resourceCulture);
            }
        }
        
        public static string T_WebService_Legend_3852 {
            get {
                return ResourceManager.GetString("T_WebService_Legend_3852", resourceCulture);
            }
        }
        
        public static string T_WebService_Mr_3891 {
            get {
                return ResourceManager.GetString("T_WebService_Mr_3891", resourceCulture);
            }
        }
        
        public static string T_WebService_Ms_3892 {
            get {
                return ResourceManager.GetString("T_WebService_Ms_3892", resourceCulture);
            }
        }
        
        public static string T_WebService_NewPassword_3895 {
            get {
                return ResourceManager.GetString("T_WebService_NewPassword_3895", resourceCulture);
            }
        }
        
        public static string T_WebService_OperatingManual_3854 {
            get {
                return ResourceManager.GetString("T_WebService_OperatingManual_3854", resourceCulture);
            }
        }
        
        public static string T_WebService_RequestNewPassword_3893 {
            get {
                return ResourceManager.GetString("T_WebService_RequestNewPassword_3893", resourceCulture);
            }
        }
        
        public static string T_WebService_TechnicalDataSheet_3846 {
            get {
                return ResourceManager.GetString("T_WebService_TechnicalDataSheet_3846", resourceCulture);
            }
        }
        
        public static string T_WebService_TechnicalSpecificationsOfYourALRINIAActu_3847 {
            get {
                return ResourceManager.GetString("T_WebService_TechnicalSpecificationsOfYourALRINIAActu_3847", resourceCulture);
            }
        }
        
        public static string T_WebService_WiringDiagram_3850 {
            get {
                return ResourceManager.GetString("T_WebService_WiringDiagram_3850", resourceCulture);
            }
        }
        
        public static string T_Yes {
            get {
                return ResourceManager.GetString("T_Yes", resourceCulture);
            }
        }
        
        public static string T_YouTube_CompetenceInOilGasTheRightDecisionALRINIA_3542 {
            get {
                return ResourceManager.GetString("T_YouTube_CompetenceInOilGasTheRightDecisionALRINIA_3542", resourceCulture);
            }
        }
        
        public static string T_YouTube_CompetenceOilGas_3543 {
            get {
                return ResourceManager.GetString("T_YouTube_CompetenceOilGas_3543", resourceCulture);
            }
        }
        
        public static string T_YouTube_CompetenceWithinFieldbusTechnologyThisIs_3544 {
            get {
                return ResourceManager.GetString("T_YouTube_CompetenceWithinFieldbusTechnologyThisIs_3544", resourceCulture);
            }
        }
        
        public static string T_YouTube_CompetenceWithinFieldbusTechnology_3545 {
            get {
                return ResourceManager.GetString("T_YouTube_CompetenceWithinFieldbusTechnology_3545", resourceCulture);
            }
        }
        
        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string Valid {
            get {
                return ResourceManager.GetString("Valid", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string WebserviceAccount {
            get {
                return ResourceManager.GetString("WebserviceAccount", resourceCulture);
            }
        }
        
        public static string WebserviceProfile {
            get {
                return ResourceManager.GetString("WebserviceProfile", resourceCulture);
            }
        }
        
        public static string Windows10BuildNoRequirementsNotFulfilled {
            get {
                return ResourceManager.GetString("Windows10BuildNoRequirementsNotFulfilled", resourceCulture);
            }
        }
        
        public static string WriteAll {
            get {
                return ResourceManager.GetString("WriteAll", resourceCulture);
            }
        }
        
        public static string WriteCompleted {
            get {
                return ResourceManager.GetString("WriteCompleted", resourceCulture);
            }
        }
        
        public static string WriteConfirmation {
            get {
                return ResourceManager.GetString("WriteConfirmation", resourceCulture);
            }
        }
        
        public static string WriteCurrentView {
            get {
                return ResourceManager.GetString("WriteCurrentView", resourceCulture);
            }
        }
        
        public static string WriteModified {
            get {
                return ResourceManager.GetString("WriteModified", resourceCulture);
            }
        }
        
        public static string WrittenSuccessfully {
            get {
                return ResourceManager.GetString("WrittenSuccessfully", resourceCulture);
            }
        }
        
        public static string T_Ribbon_OtaFirmwareUpdate {
            get {
                return ResourceManager.GetString("T_Ribbon_OtaFirmwareUpdate", resourceCulture);
            }
        }
        
        public static string T_OtaFirmwareText {
            get {
                return ResourceManager.GetString("T_OtaFirmwareText", resourceCulture);
            }
        }
        
        public static string T_OtaFirmwareUpdateMode {
            get {
                return ResourceManager.GetString("T_OtaFirmwareUpdateMode", resourceCulture);
            }
        }
        
        public static string T_OtaFirmwareUpdateReliable {
            get {
                return ResourceManager.GetString("T_OtaFirmwareUpdateReliable", resourceCulture);
            }
        }
        
        public static string T_OtaFirmwareUpdateFast {
            get {
                return ResourceManager.GetString("T_OtaFirmwareUpdateFast", resourceCulture);
            }
        }
        
        public static string T_OtaFirmwareMessage {
            get {
                return ResourceManager.GetString("T_OtaFirmwareMessage", resourceCulture);
            }
        }
        
        public static string T_FirmwareFileInvalid {
            get {
                return ResourceManager.GetString("T_FirmwareFileInvalid", resourceCulture);
            }
        }
        
        public static string T_SelectAlriniaCloudDeviceGroup {
            get {
                return ResourceManager.GetString("T_SelectAlriniaCloudDeviceGroup", resourceCulture);
            }
        }
        
        public static string T_ExistingAlriniaCludDeviceGroups {
            get {
                return ResourceManager.GetString("T_ExistingAlriniaCludDeviceGroups", resourceCulture);
            }
        }
        
        public static string T_CreateNewAlriniaCloudDeviceSubgroup {
            get {
                return ResourceManager.GetString("T_CreateNewAlriniaCloudDeviceSubgroup", resourceCulture);
            }
        }
        
        public static string T_CreateNewAlriniaCloudDeviceGroup {
            get {
                return ResourceManager.GetString("T_CreateNewAlriniaCloudDeviceGroup", resourceCulture);
            }
        }
        
        public static string T_SelectedGroup {
            get {
                return ResourceManager.GetString("T_SelectedGroup", resourceCulture);
            }
        }
        
        public static string T_SelectedDeviceGroup {
            get {
                return ResourceManager.GetString("T_SelectedDeviceGroup", resourceCulture);
            }
        }
        
        public static string T_NoGroupSelected {
            get {
                return ResourceManager.GetString("T_NoGroupSelected", resourceCulture);
            }
        }
        
        public static string T_GroupId {
            get {
                return ResourceManager.GetString("T_GroupId", resourceCulture);
            }
        }
        
        public static string T_SelectExistingDeviceGroupOrCreateNew {
            get {
                return ResourceManager.GetString("T_SelectExistingDeviceGroupOrCreateNew", resourceCulture);
            }
        }
        
        public static string T_InsertGroupName {
            get {
                return ResourceManager.GetString("T_InsertGroupName", resourceCulture);
            }
        }
        
        public static string T_WhatNameForDeviceGroup {
            get {
                return ResourceManager.GetString("T_WhatNameForDeviceGroup", resourceCulture);
            }
        }
        
        public static string T_NewGroup {
            get {
                return ResourceManager.GetString("T_NewGroup", resourceCulture);
            }
        }
        
        public static string T_NewGroupIsBeingCreatedPleaseWait {
            get {
                return ResourceManager.GetString("T_NewGroupIsBeingCreatedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_GroupsAreBeingLoadedPleaseWait {
            get {
                return ResourceManager.GetString("T_GroupsAreBeingLoadedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_Devices {
            get {
                return ResourceManager.GetString("T_Devices", resourceCulture);
            }
        }
        
        public static string T_SnapshotCollector_HintExistingDevices {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_HintExistingDevices", resourceCulture);
            }
        }
        
        public static string T_QuestionOpenAlriniaCloudDeviceGroupInBrowser {
            get {
                return ResourceManager.GetString("T_QuestionOpenAlriniaCloudDeviceGroupInBrowser", resourceCulture);
            }
        }
        
        public static string T_ShowGroup {
            get {
                return ResourceManager.GetString("T_ShowGroup", resourceCulture);
            }
        }
        
        public static string T_ShowSelectedGroupInBrowser {
            get {
                return ResourceManager.GetString("T_ShowSelectedGroupInBrowser", resourceCulture);
            }
        }
        
        public static string T_ResetGroupSelection {
            get {
                return ResourceManager.GetString("T_ResetGroupSelection", resourceCulture);
            }
        }
        
        public static string T_ShowDevicesInAlriniaCloud {
            get {
                return ResourceManager.GetString("T_ShowDevicesInAlriniaCloud", resourceCulture);
            }
        }
        
        public static string T_ShowDeviceGroupInBrowser {
            get {
                return ResourceManager.GetString("T_ShowDeviceGroupInBrowser", resourceCulture);
            }
        }
        
        public static string T_Fieldbus_EnableUnusedBitItems {
            get {
                return ResourceManager.GetString("T_Fieldbus_EnableUnusedBitItems", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ProcessDataMonitor_ResetImport {
            get {
                return ResourceManager.GetString("T_Ribbon_ProcessDataMonitor_ResetImport", resourceCulture);
            }
        }
        
        public static string T_ParameterFilenameScheme {
            get {
                return ResourceManager.GetString("T_ParameterFilenameScheme", resourceCulture);
            }
        }
        
        public static string T_ParameterFilenameScheme_Description {
            get {
                return ResourceManager.GetString("T_ParameterFilenameScheme_Description", resourceCulture);
            }
        }
        
        public static string T_ParameterFilename_Template {
            get {
                return ResourceManager.GetString("T_ParameterFilename_Template", resourceCulture);
            }
        }
        
        public static string T_ParameterFilename_Template_Description {
            get {
                return ResourceManager.GetString("T_ParameterFilename_Template_Description", resourceCulture);
            }
        }
        
        public static string T_FieldbusMonitor_ComPortInUse {
            get {
                return ResourceManager.GetString("T_FieldbusMonitor_ComPortInUse", resourceCulture);
            }
        }
        
        public static string T_ParameterFilename_Commission {
            get {
                return ResourceManager.GetString("T_ParameterFilename_Commission", resourceCulture);
            }
        }
        
        public static string T_ParameterFilename_Commission_Description {
            get {
                return ResourceManager.GetString("T_ParameterFilename_Commission_Description", resourceCulture);
            }
        }
        
        public static string T_ParameterFilenameScheme_Disabled {
            get {
                return ResourceManager.GetString("T_ParameterFilenameScheme_Disabled", resourceCulture);
            }
        }
        
        public static string T_ParameterFilenameScheme_Standard {
            get {
                return ResourceManager.GetString("T_ParameterFilenameScheme_Standard", resourceCulture);
            }
        }
        
        public static string T_ParameterFilenameScheme_Own {
            get {
                return ResourceManager.GetString("T_ParameterFilenameScheme_Own", resourceCulture);
            }
        }
        
        public static string T_ParameterFilenameScheme_Service {
            get {
                return ResourceManager.GetString("T_ParameterFilenameScheme_Service", resourceCulture);
            }
        }
        
        public static string T_FirmwareVersionsMismatch {
            get {
                return ResourceManager.GetString("T_FirmwareVersionsMismatch", resourceCulture);
            }
        }
        
        public static string T_FirmwareVersionsMatch {
            get {
                return ResourceManager.GetString("T_FirmwareVersionsMatch", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndpositionWithStrokeFunctionNotSupportedByMwg {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndpositionWithStrokeFunctionNotSupportedByMwg", resourceCulture);
            }
        }
        
        public static string T_RSTX100_SelectFirmwareFolder {
            get {
                return ResourceManager.GetString("T_RSTX100_SelectFirmwareFolder", resourceCulture);
            }
        }
        
        public static string T_RSTX100_SelectedFolderDoesNotContainValidFirmwarePackage {
            get {
                return ResourceManager.GetString("T_RSTX100_SelectedFolderDoesNotContainValidFirmwarePackage", resourceCulture);
            }
        }
        
        public static string T_RSTX100_FreeDiskSpaceCouldNotBeCalculated {
            get {
                return ResourceManager.GetString("T_RSTX100_FreeDiskSpaceCouldNotBeCalculated", resourceCulture);
            }
        }
        
        public static string T_RSTX100_WillBeCancelled {
            get {
                return ResourceManager.GetString("T_RSTX100_WillBeCancelled", resourceCulture);
            }
        }
        
        public static string T_RSTX100_FirmwarePackageVersionAlreadyExistsForSelectedProduct {
            get {
                return ResourceManager.GetString("T_RSTX100_FirmwarePackageVersionAlreadyExistsForSelectedProduct", resourceCulture);
            }
        }
        
        public static string T_RSTX100_NotEnoughFreeDiskSpaceAvailable {
            get {
                return ResourceManager.GetString("T_RSTX100_NotEnoughFreeDiskSpaceAvailable", resourceCulture);
            }
        }
        
        public static string T_APP_NoProfileSetForComparativeProfileRecording {
            get {
                return ResourceManager.GetString("T_APP_NoProfileSetForComparativeProfileRecording", resourceCulture);
            }
        }
        
        public static string T_EventViewer_CurrentAbsPosition {
            get {
                return ResourceManager.GetString("T_EventViewer_CurrentAbsPosition", resourceCulture);
            }
        }
        
        public static string T_ColumnSizesParameterView {
            get {
                return ResourceManager.GetString("T_ColumnSizesParameterView", resourceCulture);
            }
        }
        
        public static string T_UserSpecificColumnSizesInParameterView {
            get {
                return ResourceManager.GetString("T_UserSpecificColumnSizesInParameterView", resourceCulture);
            }
        }
        
        public static string T_ResetUserSpecificColumnSizesToDefaultValues {
            get {
                return ResourceManager.GetString("T_ResetUserSpecificColumnSizesToDefaultValues", resourceCulture);
            }
        }
        
        public static string T_ConfirmResetMaintenanceValues {
            get {
                return ResourceManager.GetString("T_ConfirmResetMaintenanceValues", resourceCulture);
            }
        }
        
        public static string T_ResetMaintenanceValuesTitle {
            get {
                return ResourceManager.GetString("T_ResetMaintenanceValuesTitle", resourceCulture);
            }
        }
        
        public static string T_MaintenanceValuesSuccessfullyResetted {
            get {
                return ResourceManager.GetString("T_MaintenanceValuesSuccessfullyResetted", resourceCulture);
            }
        }
        
        public static string T_MaintenanceValuesAreBeingResettedPleaseWait {
            get {
                return ResourceManager.GetString("T_MaintenanceValuesAreBeingResettedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_SelectAttachment {
            get {
                return ResourceManager.GetString("T_SelectAttachment", resourceCulture);
            }
        }
        
        public static string T_FileExtensions_AllServiceRequestFiles {
            get {
                return ResourceManager.GetString("T_FileExtensions_AllServiceRequestFiles", resourceCulture);
            }
        }
        
        public static string T_APP_Retry {
            get {
                return ResourceManager.GetString("T_APP_Retry", resourceCulture);
            }
        }
        
        public static string T_APP_WrongUserLevel {
            get {
                return ResourceManager.GetString("T_APP_WrongUserLevel", resourceCulture);
            }
        }
        
        public static string T_APP_ComparativeProfileRecordingIsRunning {
            get {
                return ResourceManager.GetString("T_APP_ComparativeProfileRecordingIsRunning", resourceCulture);
            }
        }
        
        public static string T_APP_ModeToSetEndPositionIsActive {
            get {
                return ResourceManager.GetString("T_APP_ModeToSetEndPositionIsActive", resourceCulture);
            }
        }
        
        public static string T_RemoteControlCircularDisplayMode {
            get {
                return ResourceManager.GetString("T_RemoteControlCircularDisplayMode", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CircularDisplayModeDescription {
            get {
                return ResourceManager.GetString("T_RemoteControl_CircularDisplayModeDescription", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ThirdPartyDeviceIntegration_NetworkDefinition {
            get {
                return ResourceManager.GetString("T_Ribbon_ThirdPartyDeviceIntegration_NetworkDefinition", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ThirdPartyDeviceIntegration_DeviceDefinition {
            get {
                return ResourceManager.GetString("T_Ribbon_ThirdPartyDeviceIntegration_DeviceDefinition", resourceCulture);
            }
        }
        
        public static string T_Fieldbus_NetworkConnectionError {
            get {
                return ResourceManager.GetString("T_Fieldbus_NetworkConnectionError", resourceCulture);
            }
        }
        
        public static string T_Fieldbus_NetworkIPAddressError {
            get {
                return ResourceManager.GetString("T_Fieldbus_NetworkIPAddressError", resourceCulture);
            }
        }
        
        public static string T_SnapshotAnalyzerViewModel_DuringListingOfSnapshotsAnErrorOccurred {
            get {
                return ResourceManager.GetString("T_SnapshotAnalyzerViewModel_DuringListingOfSnapshotsAnErrorOccurred", resourceCulture);
            }
        }
        
        public static string T_SwitchViewModel_ErrorDuringWrite {
            get {
                return ResourceManager.GetString("T_SwitchViewModel_ErrorDuringWrite", resourceCulture);
            }
        }
        
        public static string T_ConfigFileTransferDialog_Title {
            get {
                return ResourceManager.GetString("T_ConfigFileTransferDialog_Title", resourceCulture);
            }
        }
        
        public static string T_LanguagePackageSelectionDialog_Title {
            get {
                return ResourceManager.GetString("T_LanguagePackageSelectionDialog_Title", resourceCulture);
            }
        }
        
        public static string T_FieldbusMonitorView_ShowOrHideDriveTest {
            get {
                return ResourceManager.GetString("T_FieldbusMonitorView_ShowOrHideDriveTest", resourceCulture);
            }
        }
        
        public static string T_AdjustEndPositionsViewModel_Revolutions {
            get {
                return ResourceManager.GetString("T_AdjustEndPositionsViewModel_Revolutions", resourceCulture);
            }
        }
        
        public static string Snapshot {
            get {
                return ResourceManager.GetString("Snapshot", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SettingEndPositionsViaToolNotSupportedByCurrentFirmwareVersion {
            get {
                return ResourceManager.GetString("T_RemoteControl_SettingEndPositionsViaToolNotSupportedByCurrentFirmwareVersion", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsViaIndividualRelativeStrokes {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsViaIndividualRelativeStrokes", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsViaIndividualRelativeAngles {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsViaIndividualRelativeAngles", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsViaTotalStrokeAndPercentageValvePosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsViaTotalStrokeAndPercentageValvePosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsViaTotalSwivleAngleAndPercentageValvePosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsViaTotalSwivleAngleAndPercentageValvePosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CalculationOfEndPositions {
            get {
                return ResourceManager.GetString("T_RemoteControl_CalculationOfEndPositions", resourceCulture);
            }
        }
        
        public static string T_Ribbon_OpensSnapshotCollectorDialog {
            get {
                return ResourceManager.GetString("T_Ribbon_OpensSnapshotCollectorDialog", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsDesiredTotalStroke {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsDesiredTotalStroke", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsDesiredTotalSwivleAngle {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsDesiredTotalSwivleAngle", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetEndPositionsCurrentValvePosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetEndPositionsCurrentValvePosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_AdjustEndPositionsRelativeToCurrentPosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_AdjustEndPositionsRelativeToCurrentPosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CancelAdjustEndPositionsRelativeToCurrentPosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_CancelAdjustEndPositionsRelativeToCurrentPosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ErrorOnStopCommand {
            get {
                return ResourceManager.GetString("T_RemoteControl_ErrorOnStopCommand", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_RotationNotInitialized {
            get {
                return ResourceManager.GetString("T_RemoteControl_RotationNotInitialized", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_EndPositionCloseSuccessfullySet {
            get {
                return ResourceManager.GetString("T_RemoteControl_EndPositionCloseSuccessfullySet", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_EndPositionOpenSuccessfullySet {
            get {
                return ResourceManager.GetString("T_RemoteControl_EndPositionOpenSuccessfullySet", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_BothEndPositionsSuccessfullySet {
            get {
                return ResourceManager.GetString("T_RemoteControl_BothEndPositionsSuccessfullySet", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_ValvePosition {
            get {
                return ResourceManager.GetString("T_RemoteControl_ValvePosition", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_SetBothEndPositionsRelativeNotSupportedByCurrentFirmwareVersion {
            get {
                return ResourceManager.GetString("T_RemoteControl_SetBothEndPositionsRelativeNotSupportedByCurrentFirmwareVersion", resourceCulture);
            }
        }
        
        public static string T_RemoteControl_CurrentPositionIsOutsideOfDisplayedArea {
            get {
                return ResourceManager.GetString("T_RemoteControl_CurrentPositionIsOutsideOfDisplayedArea", resourceCulture);
            }
        }
        
        public static string T_PredefinedDataObjectsCatalog_ProfibusDiagnosisFieldbusSignals {
            get {
                return ResourceManager.GetString("T_PredefinedDataObjectsCatalog_ProfibusDiagnosisFieldbusSignals", resourceCulture);
            }
        }
        
        public static string T_PredefinedDataObjectsCatalog_ProfibusDiagnosisOfFieldbusAndActuatorSignals {
            get {
                return ResourceManager.GetString("T_PredefinedDataObjectsCatalog_ProfibusDiagnosisOfFieldbusAndActuatorSignals", resourceCulture);
            }
        }
        
        public static string T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisProfibus {
            get {
                return ResourceManager.GetString("T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisProfibus", resourceCulture);
            }
        }
        
        public static string T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisModbus {
            get {
                return ResourceManager.GetString("T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisModbus", resourceCulture);
            }
        }
    }
}
