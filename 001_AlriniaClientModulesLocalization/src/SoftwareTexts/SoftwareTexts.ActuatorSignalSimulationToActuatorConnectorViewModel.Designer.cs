namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class SoftwareTexts {
        public static string T_ActuatorSignalSimulation_AddBacklightToSimulation {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_AddBacklightToSimulation", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Specified directory name must be shorter than {0} characters. ähnelt.
        /// </summary>
        public static string T_FileExplorer_GivenDirNameExceedsMaxPathLength {
            get {
                return ResourceManager.GetString("T_FileExplorer_GivenDirNameExceedsMaxPathLength", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuation commands to be simulated and simulation duration active ähnelt.
        /// </summary>
        public static string T_ActuatorSignalSimulation_AddActuatorSignalsToSimulationMode {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_AddActuatorSignalsToSimulationMode", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply value ähnelt.
        /// </summary>
        public static string T_ActuatorSignalSimulation_ApplyValue {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_ApplyValue", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset active error notifications ähnelt.
        /// </summary>
        public static string T_ActuatorSignalsDialog_ResetActiveErrorNotifications {
            get {
                return ResourceManager.GetString("T_ActuatorSignalsDialog_ResetActiveErrorNotifications", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Feedback is being uploaded ähnelt.
        /// </summary>
        public static string T_Feedback_FeedbackBeingTransferred {
            get {
                return ResourceManager.GetString("T_Feedback_FeedbackBeingTransferred", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Feedback successfully created ähnelt.
        /// </summary>
        public static string T_Feedback_FeedbackSuccessfullyCreated {
            get {
                return ResourceManager.GetString("T_Feedback_FeedbackSuccessfullyCreated", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device is not controlled ähnelt.
        /// </summary>
        public static string T_DeviceNotControlled {
            get {
                return ResourceManager.GetString("T_DeviceNotControlled", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Setting the opposite end positions is not supported by the current product. Please reverse the direction of rotation and rotate the actuator until the desired end position is reached. ähnelt.
        /// </summary>
        public static string T_SettingOppositeEndPositionIsNotSupportedByTheCurrentProduct {
            get {
                return ResourceManager.GetString("T_SettingOppositeEndPositionIsNotSupportedByTheCurrentProduct", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Current configured end position(s) invalid ähnelt.
        /// </summary>
        public static string T_CurrentlySelectedEndPositionsInvalid {
            get {
                return ResourceManager.GetString("T_CurrentlySelectedEndPositionsInvalid", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Current position of selected end position is not valid ähnelt.
        /// </summary>
        public static string T_CurrentStatusOfTheSelectedEndPositionToBeSetIsInvalid {
            get {
                return ResourceManager.GetString("T_CurrentStatusOfTheSelectedEndPositionToBeSetIsInvalid", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No actuator size selected ähnelt.
        /// </summary>
        public static string T_NoActuatorSizeSelected {
            get {
                return ResourceManager.GetString("T_NoActuatorSizeSelected", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set at least one end position to be reconfigured is selected. ähnelt.
        /// </summary>
        public static string T_SetEndPositionsAtLeastOneEndPositionMustBeSelectedToBeSet {
            get {
                return ResourceManager.GetString("T_SetEndPositionsAtLeastOneEndPositionMustBeSelectedToBeSet", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Setting the end positions relative to the current position is not supported by this product. ähnelt.
        /// </summary>
        public static string T_SettingEndPositionsRelativeToCurrentPositionNotSupportedByCurrentProduct {
            get {
                return ResourceManager.GetString("T_SettingEndPositionsRelativeToCurrentPositionNotSupportedByCurrentProduct", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Specified stroke/swivel angle invalid or too large ähnelt.
        /// </summary>
        public static string T_SpecifiedStrokeOrSwivelAngleInvalidOrTooLarge {
            get {
                return ResourceManager.GetString("T_SpecifiedStrokeOrSwivelAngleInvalidOrTooLarge", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read error of limit parameters ähnelt.
        /// </summary>
        public static string T_SetEndPositions_ProfoxL_ErrorLimitParametersCouldNotBeRead {
            get {
                return ResourceManager.GetString("T_SetEndPositions_ProfoxL_ErrorLimitParametersCouldNotBeRead", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Target position is out of limits ähnelt.
        /// </summary>
        public static string T_SetEndPositions_ProfoxL_ErrorCurrentPositionExceedsLimits {
            get {
                return ResourceManager.GetString("T_SetEndPositions_ProfoxL_ErrorCurrentPositionExceedsLimits", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter Read error ähnelt.
        /// </summary>
        public static string T_SetEndPositions_ProfoxL_ErrorParameterCouldNotBeRead {
            get {
                return ResourceManager.GetString("T_SetEndPositions_ProfoxL_ErrorParameterCouldNotBeRead", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Target position OE is out of limits ähnelt.
        /// </summary>
        public static string T_SetEndPositions_ProfoxL_ErrorPositionForCloseExceedsLimits {
            get {
                return ResourceManager.GetString("T_SetEndPositions_ProfoxL_ErrorPositionForCloseExceedsLimits", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Target position OPEN is out of limits ähnelt.
        /// </summary>
        public static string T_SetEndPositions_ProfoxL_ErrorPositionForOpenExceedsLimits {
            get {
                return ResourceManager.GetString("T_SetEndPositions_ProfoxL_ErrorPositionForOpenExceedsLimits", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Comparative profile recording is not available ähnelt.
        /// </summary>
        public static string T_ComparativeProfileRecordingNotAvailable {
            get {
                return ResourceManager.GetString("T_ComparativeProfileRecordingNotAvailable", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you want to delete the local downloaded version? Hint: Firmware files are needed to reinstall the actuator&apos;s firmware or to update connected BUS systems, such as Profibus or Modbus. We recommend you to keep the downloaded version. ähnelt.
        /// </summary>
        public static string T_FirmwareDownloadWindow_DeleteLocalDownloadedVersionQuestion {
            get {
                return ResourceManager.GetString("T_FirmwareDownloadWindow_DeleteLocalDownloadedVersionQuestion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No service case type selected ähnelt.
        /// </summary>
        public static string T_ServiceRequest_NoServiceCaseTypeSelected {
            get {
                return ResourceManager.GetString("T_ServiceRequest_NoServiceCaseTypeSelected", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User Management ähnelt.
        /// </summary>
        public static string T_UserManagement {
            get {
                return ResourceManager.GetString("T_UserManagement", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Feature is not supported ähnelt.
        /// </summary>
        public static string T_FeatureIsNotSupported {
            get {
                return ResourceManager.GetString("T_FeatureIsNotSupported", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you really want update ALRINIA Tigron SIL? Both buttons will block until the update action finished and change the device mode. ähnelt.
        /// </summary>
        public static string T_FirmwareManagerViewModel_CheckUpdateTigronSilQuestion {
            get {
                return ResourceManager.GetString("T_FirmwareManagerViewModel_CheckUpdateTigronSilQuestion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There are no maintenance assessment in the database for this logged in User. ähnelt.
        /// </summary>
        public static string T_WartungsassessmentListEmptyText {
            get {
                return ResourceManager.GetString("T_WartungsassessmentListEmptyText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empty List ähnelt.
        /// </summary>
        public static string T_WartungsassessmentListEmptyTitle {
            get {
                return ResourceManager.GetString("T_WartungsassessmentListEmptyTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monitoring active, next refresh in {0} ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitor_StatusInfo {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_StatusInfo", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upload into ALRINIA Cloud ähnelt.
        /// </summary>
        public static string T_UploadMaintenanceInAlriniaCloudTitle {
            get {
                return ResourceManager.GetString("T_UploadMaintenanceInAlriniaCloudTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you want to upload the maintenance assessments of all available serial numbers of you ERP type from the smart app to the ALRINIA Cloud? ähnelt.
        /// </summary>
        public static string T_UplaodMaintenanceInAlriniaCloudQuestion {
            get {
                return ResourceManager.GetString("T_UplaodMaintenanceInAlriniaCloudQuestion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The maintenance assessment exist already in ALRINIA Cloud and will be overwritten ähnelt.
        /// </summary>
        public static string T_ExistMaintenanceInCloud {
            get {
                return ResourceManager.GetString("T_ExistMaintenanceInCloud", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you want to save your changes on the local device? ähnelt.
        /// </summary>
        public static string T_MantenanceChangesLocalSaveQuestion {
            get {
                return ResourceManager.GetString("T_MantenanceChangesLocalSaveQuestion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maintenance assessment is successfully uploaded to the ALRINIA cloud! ähnelt.
        /// </summary>
        public static string T_MaintenanceSuccessUploadText {
            get {
                return ResourceManager.GetString("T_MaintenanceSuccessUploadText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete maintenance assessment? ähnelt.
        /// </summary>
        public static string T_MaintenanceAssessmentDeleteText {
            get {
                return ResourceManager.GetString("T_MaintenanceAssessmentDeleteText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create maintenance assessment from scratch? ähnelt.
        /// </summary>
        public static string T_MaintenanceAssessmentCreateManuallyText {
            get {
                return ResourceManager.GetString("T_MaintenanceAssessmentCreateManuallyText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create maintenance assessment from snapshot? ähnelt.
        /// </summary>
        public static string T_MaintenanceAssessmentCreateFromSnapshotText {
            get {
                return ResourceManager.GetString("T_MaintenanceAssessmentCreateFromSnapshotText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die copied ähnelt.
        /// </summary>
        public static string T_Copied {
            get {
                return ResourceManager.GetString("T_Copied", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please specify a last service appointment. ähnelt.
        /// </summary>
        public static string T_LastMaintenanceDateNotSelectedErrorText {
            get {
                return ResourceManager.GetString("T_LastMaintenanceDateNotSelectedErrorText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please specify a general overhaul. ähnelt.
        /// </summary>
        public static string T_GeneralOverhaulDateNotSelectedErrorText {
            get {
                return ResourceManager.GetString("T_GeneralOverhaulDateNotSelectedErrorText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File was updated at {0} ({1}) ähnelt.
        /// </summary>
        public static string T_FileUpdatedAtText {
            get {
                return ResourceManager.GetString("T_FileUpdatedAtText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bluetooth Module ähnelt.
        /// </summary>
        public static string T_BluetoothModule {
            get {
                return ResourceManager.GetString("T_BluetoothModule", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maintenance assessment is successfully saved. ähnelt.
        /// </summary>
        public static string T_MaintenanceAssessmentSaveSuccessText {
            get {
                return ResourceManager.GetString("T_MaintenanceAssessmentSaveSuccessText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Devices without assignment ähnelt.
        /// </summary>
        public static string T_DevicesWithoutAssignment {
            get {
                return ResourceManager.GetString("T_DevicesWithoutAssignment", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There is no snapshot available. The template will be created without object snapshot and you have to manually define the created / modified etc. sections. ähnelt.
        /// </summary>
        public static string T_NoSnapshotFound {
            get {
                return ResourceManager.GetString("T_NoSnapshotFound", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maintenance assessments for {0} report(s) are successfully uploaded to the ALRINIA cloud. {1} report(s) with the same name are existing and could not be uploaded! ähnelt.
        /// </summary>
        public static string T_MaintenanceAssesmentInCloudSuccessUploaded {
            get {
                return ResourceManager.GetString("T_MaintenanceAssesmentInCloudSuccessUploaded", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Your list is empty or all items uploaded to ALRINIA Cloud. Check &apos;Connection&apos; in &apos;Settings&apos;. ähnelt.
        /// </summary>
        public static string T_AppEmptyListOrAllItemsInCloudUploaded {
            get {
                return ResourceManager.GetString("T_AppEmptyListOrAllItemsInCloudUploaded", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There is already a device entry with the serial number {0} available in ALRINIA Cloud. {0} will not be uploaded! ähnelt.
        /// </summary>
        public static string T_ThisSerialNumberExistsAlreadyInAlriniaCloud {
            get {
                return ResourceManager.GetString("T_ThisSerialNumberExistsAlreadyInAlriniaCloud", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User deletion in progress ähnelt.
        /// </summary>
        public static string T_UserManagementDeleteUserProgress {
            get {
                return ResourceManager.GetString("T_UserManagementDeleteUserProgress", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User successfully deleted ähnelt.
        /// </summary>
        public static string T_UserManagementDeleteUserSuccess {
            get {
                return ResourceManager.GetString("T_UserManagementDeleteUserSuccess", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Missing authorization ähnelt.
        /// </summary>
        public static string T_UserManagementDeleteUserMissingPermission {
            get {
                return ResourceManager.GetString("T_UserManagementDeleteUserMissingPermission", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deletion Failed ähnelt.
        /// </summary>
        public static string T_UserManagementDeleteUserFail {
            get {
                return ResourceManager.GetString("T_UserManagementDeleteUserFail", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Too many attempts ähnelt.
        /// </summary>
        public static string T_UserManagementLoginResultTooManyFailedAttempts {
            get {
                return ResourceManager.GetString("T_UserManagementLoginResultTooManyFailedAttempts", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User not found ähnelt.
        /// </summary>
        public static string T_UserManagementUserNotFound {
            get {
                return ResourceManager.GetString("T_UserManagementUserNotFound", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No serial number selected. Please go back to the &apos;&apos;Start&apos;&apos; page and select a list item or add a new device first. ähnelt.
        /// </summary>
        public static string T_AppNoSerialNamburChecked {
            get {
                return ResourceManager.GetString("T_AppNoSerialNamburChecked", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New file created ähnelt.
        /// </summary>
        public static string T_AppFileMaintenanceCreated {
            get {
                return ResourceManager.GetString("T_AppFileMaintenanceCreated", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Current configured PROFOX variant is not supported. Device connection will be closed. ähnelt.
        /// </summary>
        public static string T_CurrentConfiguredProfoxVariantIsNotSupported {
            get {
                return ResourceManager.GetString("T_CurrentConfiguredProfoxVariantIsNotSupported", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error while reading parameters! ähnelt.
        /// </summary>
        public static string T_TypePlateErrorReadText {
            get {
                return ResourceManager.GetString("T_TypePlateErrorReadText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extracting texts from images... ähnelt.
        /// </summary>
        public static string T_OCRLoadingDialogMessageText {
            get {
                return ResourceManager.GetString("T_OCRLoadingDialogMessageText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text extraction progress ähnelt.
        /// </summary>
        public static string T_TextFromImagesExtractLoadingDialogTitle {
            get {
                return ResourceManager.GetString("T_TextFromImagesExtractLoadingDialogTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you really want to delete this Group? All devices will be removed from this group, too. ähnelt.
        /// </summary>
        public static string T_AppGroupInCloudDeleteQuestion {
            get {
                return ResourceManager.GetString("T_AppGroupInCloudDeleteQuestion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected Value is not Valid ähnelt.
        /// </summary>
        public static string T_TypePlateErrorSaveParametersInValidValue {
            get {
                return ResourceManager.GetString("T_TypePlateErrorSaveParametersInValidValue", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No value has been changed! ähnelt.
        /// </summary>
        public static string T_TypePlateErrorSaveParametersNoValueHasChanged {
            get {
                return ResourceManager.GetString("T_TypePlateErrorSaveParametersNoValueHasChanged", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Video compression in progress ähnelt.
        /// </summary>
        public static string T_VideoCompressionInProgress {
            get {
                return ResourceManager.GetString("T_VideoCompressionInProgress", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duration of videos too high ähnelt.
        /// </summary>
        public static string T_DurationOfVideosTooHigh {
            get {
                return ResourceManager.GetString("T_DurationOfVideosTooHigh", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maintenance influences ähnelt.
        /// </summary>
        public static string T_MaintenanceInfluences {
            get {
                return ResourceManager.GetString("T_MaintenanceInfluences", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No devices available for deletion ähnelt.
        /// </summary>
        public static string T_AlriniaCloudNoDevicesAvailableForDeletion {
            get {
                return ResourceManager.GetString("T_AlriniaCloudNoDevicesAvailableForDeletion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device has been deleted ähnelt.
        /// </summary>
        public static string T_AlriniaCloudDeviceHasBeenDeleted {
            get {
                return ResourceManager.GetString("T_AlriniaCloudDeviceHasBeenDeleted", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Coralink Plus ähnelt.
        /// </summary>
        public static string T_AppMaintenanceCoralinkPlusText {
            get {
                return ResourceManager.GetString("T_AppMaintenanceCoralinkPlusText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User level no longer valid ähnelt.
        /// </summary>
        public static string T_DeviceAutohorizationService_UserLevelNotValidAnymore {
            get {
                return ResourceManager.GetString("T_DeviceAutohorizationService_UserLevelNotValidAnymore", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset operational and maintenance data ähnelt.
        /// </summary>
        public static string T_Ribbon_ResetOperationalAndMaintenanceData {
            get {
                return ResourceManager.GetString("T_Ribbon_ResetOperationalAndMaintenanceData", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset maintenance and operational data ähnelt.
        /// </summary>
        public static string T_ResetMaintenanceAndOperationalData {
            get {
                return ResourceManager.GetString("T_ResetMaintenanceAndOperationalData", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset operational data. ähnelt.
        /// </summary>
        public static string T_ResetOperationalData {
            get {
                return ResourceManager.GetString("T_ResetOperationalData", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resetting operational data is currently not supported ähnelt.
        /// </summary>
        public static string T_ResetOfOperationalDataIsNotSupported {
            get {
                return ResourceManager.GetString("T_ResetOfOperationalDataIsNotSupported", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset chart files ähnelt.
        /// </summary>
        public static string T_ResetChartFiles {
            get {
                return ResourceManager.GetString("T_ResetChartFiles", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resetting chart data is currently not supported ähnelt.
        /// </summary>
        public static string T_ResetOfChartFilesIsNotSupported {
            get {
                return ResourceManager.GetString("T_ResetOfChartFilesIsNotSupported", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resetting maintenance data is currently not supported ähnelt.
        /// </summary>
        public static string T_ResetOfMaintenanceDataIsNotSupported {
            get {
                return ResourceManager.GetString("T_ResetOfMaintenanceDataIsNotSupported", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset selected data ähnelt.
        /// </summary>
        public static string T_ResetSelectedData {
            get {
                return ResourceManager.GetString("T_ResetSelectedData", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Operational data is being deleted ähnelt.
        /// </summary>
        public static string T_OperationalDataIsBeingDeleted {
            get {
                return ResourceManager.GetString("T_OperationalDataIsBeingDeleted", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chart files are being deleted ähnelt.
        /// </summary>
        public static string T_ChartFilesAreBeingDeleted {
            get {
                return ResourceManager.GetString("T_ChartFilesAreBeingDeleted", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maintenance data is being deleted ähnelt.
        /// </summary>
        public static string T_MaintenanceDataIsBeingDeleted {
            get {
                return ResourceManager.GetString("T_MaintenanceDataIsBeingDeleted", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected data successfully deleted ähnelt.
        /// </summary>
        public static string T_SelectedDataSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("T_SelectedDataSuccessfullyDeleted", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An error has ocurred at upload files to the cloud ähnelt.
        /// </summary>
        public static string T_MaintenanceAssessmentUploadFehler {
            get {
                return ResourceManager.GetString("T_MaintenanceAssessmentUploadFehler", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Should the displayed installation-specific values (e.g. criticality for site failure) be written to the actuator via ACD (configuration file by email)? ähnelt.
        /// </summary>
        public static string T_AppQuestionWriteSurroundingAndCriticalityToDevice {
            get {
                return ResourceManager.GetString("T_AppQuestionWriteSurroundingAndCriticalityToDevice", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Re-establish connection ähnelt.
        /// </summary>
        public static string T_Reconnect {
            get {
                return ResourceManager.GetString("T_Reconnect", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Source file cannot be read ähnelt.
        /// </summary>
        public static string T_FileCannotBeRead {
            get {
                return ResourceManager.GetString("T_FileCannotBeRead", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bluetooth connection ähnelt.
        /// </summary>
        public static string T_BluetoothConnection {
            get {
                return ResourceManager.GetString("T_BluetoothConnection", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Bluetooth connection (+ means added serial numbers): ähnelt.
        /// </summary>
        public static string T_BluetoothConnectionActive {
            get {
                return ResourceManager.GetString("T_BluetoothConnectionActive", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There is an active bluetooth connection with serial number(s) - {0}. If you want to connect to another one, please close it at first. Disconnect the active connection now? ähnelt.
        /// </summary>
        public static string T_BluetoothConnectionActiveWith {
            get {
                return ResourceManager.GetString("T_BluetoothConnectionActiveWith", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This devices EtherNet/IP module version is not supported anymore. Reset to factory settings or update the device&apos;s firmware using the smart app or ALRINIA toolSuite to be able to read software update files from SD card! ähnelt.
        /// </summary>
        public static string T_Fieldbus_EthernetIpModulVersion {
            get {
                return ResourceManager.GetString("T_Fieldbus_EthernetIpModulVersion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connection is not stable anymore. This files listing may be wrong because of the connection issues, please retry. ähnelt.
        /// </summary>
        public static string T_Fieldbus_InstableConnection {
            get {
                return ResourceManager.GetString("T_Fieldbus_InstableConnection", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In order to use the EtherNet/IP web interface, the connection needs to be setup using a gateway servers IP address. ähnelt.
        /// </summary>
        public static string T_Fieldbus_EthernetIpGateway {
            get {
                return ResourceManager.GetString("T_Fieldbus_EthernetIpGateway", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File length cannot exceed {0} seconds. ähnelt.
        /// </summary>
        public static string T_VideoFileDurationTooLong {
            get {
                return ResourceManager.GetString("T_VideoFileDurationTooLong", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No service case type selected ähnelt.
        /// </summary>
        public static string T_NoServiceRequestTypeSelected {
            get {
                return ResourceManager.GetString("T_NoServiceRequestTypeSelected", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not now ähnelt.
        /// </summary>
        public static string T_AppRememberLaterText {
            get {
                return ResourceManager.GetString("T_AppRememberLaterText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string T_AppNoRatingText {
            get {
                return ResourceManager.GetString("T_AppNoRatingText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Are you satisfied using the ALRINIA smart app? ähnelt.
        /// </summary>
        public static string T_AppRatingAskForFeedbackPageNavigation {
            get {
                return ResourceManager.GetString("T_AppRatingAskForFeedbackPageNavigation", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New software version available. Please update from app store. ähnelt.
        /// </summary>
        public static string T_AppUpdateAlertMessageText {
            get {
                return ResourceManager.GetString("T_AppUpdateAlertMessageText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Are you satisfied using the ALRINIA smart app? ähnelt.
        /// </summary>
        public static string T_AppRate_QuestionText {
            get {
                return ResourceManager.GetString("T_AppRate_QuestionText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No, I would like to provide feedback! ähnelt.
        /// </summary>
        public static string T_AppRateGiveFeedback {
            get {
                return ResourceManager.GetString("T_AppRateGiveFeedback", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes, please rate in store! ähnelt.
        /// </summary>
        public static string T_AppRateRateInStore {
            get {
                return ResourceManager.GetString("T_AppRateRateInStore", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Thanks a lot for your feedback! ähnelt.
        /// </summary>
        public static string T_AppRatingPositiveFeedback {
            get {
                return ResourceManager.GetString("T_AppRatingPositiveFeedback", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Setup Assistant ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistant {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistant", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve data ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_EnterValveDataStepTitle {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_EnterValveDataStepTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve data ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_EnterValveDataStepDescription {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_EnterValveDataStepDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set tripping torque ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_SetTrippingTorqueStepTitle {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_SetTrippingTorqueStepTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque switching ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_SetTrippingTorqueStepDescription {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_SetTrippingTorqueStepDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set switching mode ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_SetSwitchingModeTitle {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_SetSwitchingModeTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switching mode ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_SetSwitchingModeDescription {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_SetSwitchingModeDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drive to end postions ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_SetEndPositionStepTitle {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_SetEndPositionStepTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set the limits by direct drive ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_SetEndPositionStepDescription {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_SetEndPositionStepDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export and Upload service record ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_UploadInTheCloudStepTitle {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_UploadInTheCloudStepTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export service record ähnelt.
        /// </summary>
        public static string T_Commissioning_Assistent_UploadInTheCloudStepDescription {
            get {
                return ResourceManager.GetString("T_Commissioning_Assistent_UploadInTheCloudStepDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save changes? ähnelt.
        /// </summary>
        public static string T_AppCommissioningAssistant_StepCompletedSaveQuestion {
            get {
                return ResourceManager.GetString("T_AppCommissioningAssistant_StepCompletedSaveQuestion", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve information can not be found or there is no right to read ähnelt.
        /// </summary>
        public static string T_AppValveInformationIsNotFoundOrNoRight {
            get {
                return ResourceManager.GetString("T_AppValveInformationIsNotFoundOrNoRight", resourceCulture);
            }
        }
        
        public static string ConnectionDisconnectInProgress {
            get {
                return ResourceManager.GetString("ConnectionDisconnectInProgress", resourceCulture);
            }
        }
        
        public static string T_ActionOnlyInOperationModeOff {
            get {
                return ResourceManager.GetString("T_ActionOnlyInOperationModeOff", resourceCulture);
            }
        }
        
        public static string T_ActuatorConnectorViewModel_ConnectionWithAtLeastOneDeviceCouldNotBeEstablished {
            get {
                return ResourceManager.GetString("T_ActuatorConnectorViewModel_ConnectionWithAtLeastOneDeviceCouldNotBeEstablished", resourceCulture);
            }
        }
    }
}
