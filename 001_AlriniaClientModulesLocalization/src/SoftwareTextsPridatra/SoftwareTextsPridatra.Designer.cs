namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SoftwareTextsPridatra {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SoftwareTextsPridatra() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra.S" +
                            "oftwareTextsPridatra", typeof(SoftwareTextsPridatra).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string T_ActuatorConnectionViewModel_ConnectionFailed {
            get {
                return ResourceManager.GetString("T_ActuatorConnectionViewModel_ConnectionFailed", resourceCulture);
            }
        }
        
        public static string T_Close {
            get {
                return ResourceManager.GetString("T_Close", resourceCulture);
            }
        }
        
        public static string T_DeviceKey_PendingOperation {
            get {
                return ResourceManager.GetString("T_DeviceKey_PendingOperation", resourceCulture);
            }
        }
        
        public static string T_Edit {
            get {
                return ResourceManager.GetString("T_Edit", resourceCulture);
            }
        }
        
        public static string T_EnterValueWithRange {
            get {
                return ResourceManager.GetString("T_EnterValueWithRange", resourceCulture);
            }
        }
        
        public static string T_FaultAcknowledge {
            get {
                return ResourceManager.GetString("T_FaultAcknowledge", resourceCulture);
            }
        }
        
        public static string T_FirmwareUpdate_BLEFirmwareIncompatible {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_BLEFirmwareIncompatible", resourceCulture);
            }
        }
        
        public static string T_FirmwareUpdate_RegExNoMatch {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_RegExNoMatch", resourceCulture);
            }
        }
        
        public static string T_FirmwareUpdate_UnsupportedBoardType {
            get {
                return ResourceManager.GetString("T_FirmwareUpdate_UnsupportedBoardType", resourceCulture);
            }
        }
        
        public static string T_GenerateIOPdf {
            get {
                return ResourceManager.GetString("T_GenerateIOPdf", resourceCulture);
            }
        }
        
        public static string T_InvalidValueRange {
            get {
                return ResourceManager.GetString("T_InvalidValueRange", resourceCulture);
            }
        }
        
        public static string T_IOAssignmentAnalogue {
            get {
                return ResourceManager.GetString("T_IOAssignmentAnalogue", resourceCulture);
            }
        }
        
        public static string T_IOAssignmentCommandInputs {
            get {
                return ResourceManager.GetString("T_IOAssignmentCommandInputs", resourceCulture);
            }
        }
        
        public static string T_IOAssignmentFooter {
            get {
                return ResourceManager.GetString("T_IOAssignmentFooter", resourceCulture);
            }
        }
        
        public static string T_IOAssignmentHeadline {
            get {
                return ResourceManager.GetString("T_IOAssignmentHeadline", resourceCulture);
            }
        }
        
        public static string T_IOAssignmentIndicationOutput {
            get {
                return ResourceManager.GetString("T_IOAssignmentIndicationOutput", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CalibrationDataControlUnit {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CalibrationDataControlUnit", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CalibrationDataEncoder {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CalibrationDataEncoder", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ClosingDirection {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ClosingDirection", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ClosingDirectionMismatch {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ClosingDirectionMismatch", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CurrentAtTorqueCCW100 {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CurrentAtTorqueCCW100", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CurrentAtTorqueCCW50 {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CurrentAtTorqueCCW50", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CurrentAtTorqueCW100 {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CurrentAtTorqueCW100", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CurrentAtTorqueCW50 {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CurrentAtTorqueCW50", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_CurrentPosition {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_CurrentPosition", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_DataInvalid {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_DataInvalid", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_DetachedSensorNotSupported {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_DetachedSensorNotSupported", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_EncoderFile {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_EncoderFile", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_EncoderFileInvalid {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_EncoderFileInvalid", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_EncoderFileUnsupportedVersion {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_EncoderFileUnsupportedVersion", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_EncoderSerialNumber {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_EncoderSerialNumber", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_EncoderTypeMismatch {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_EncoderTypeMismatch", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ErrorOccured {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ErrorOccured", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FailedToReadSerialnumber {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FailedToReadSerialnumber", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FinalPositionCCW {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FinalPositionCCW", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FinalPositionClose {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FinalPositionClose", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FinalPositionCW {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FinalPositionCW", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FinalPositionOpen {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FinalPositionOpen", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FromControlUnit {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FromControlUnit", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_FromEncoder {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_FromEncoder", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_LoadSuccessfull {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_LoadSuccessfull", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_OperationSucceeded {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_OperationSucceeded", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_PositionCalibration {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_PositionCalibration", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ReadEncoderdata {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ReadEncoderdata", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ReadEncoderdataFromFile {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ReadEncoderdataFromFile", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ReadEncoderdataFromStandard {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ReadEncoderdataFromStandard", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ReadFromActuator {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ReadFromActuator", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ReadFromFile {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ReadFromFile", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_SaveSuccessfull {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_SaveSuccessfull", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_SelectDefaultCalibration {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_SelectDefaultCalibration", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_State {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_State", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_StateInvalid {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_StateInvalid", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_StateValid {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_StateValid", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_StoreEncoderdataToFile {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_StoreEncoderdataToFile", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_StoreToFile {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_StoreToFile", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_StrokeRangeExceeded {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_StrokeRangeExceeded", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ToControlUnit {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ToControlUnit", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_ToEncoder {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_ToEncoder", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TorqueCalibration {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TorqueCalibration", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TorqueOffsetCCW {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TorqueOffsetCCW", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TorqueOffsetCW {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TorqueOffsetCW", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TorqueSlopeCCW {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TorqueSlopeCCW", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TorqueSlopeCW {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TorqueSlopeCW", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TorqueZeroCalibration {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TorqueZeroCalibration", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_TransferEncoderdata {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_TransferEncoderdata", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_Warning {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_Warning", resourceCulture);
            }
        }
        
        public static string T_MaintenanceEncoder_WriteToActuator {
            get {
                return ResourceManager.GetString("T_MaintenanceEncoder_WriteToActuator", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_ChooseTorqueRange {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_ChooseTorqueRange", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_ControlTorque {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_ControlTorque", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_Current {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_Current", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_CurrentDeviceKey {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_CurrentDeviceKey", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_EnterValidSerialnumber {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_EnterValidSerialnumber", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_Generate {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_Generate", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_Manage {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_Manage", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_MaxTrippingTorque {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_MaxTrippingTorque", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_MinTrippingTorque {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_MinTrippingTorque", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_SerialNumber {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_SerialNumber", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_SourceKeyInvalid {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_SourceKeyInvalid", resourceCulture);
            }
        }
        
        public static string T_ManageDeviceKey_TorqueRange {
            get {
                return ResourceManager.GetString("T_ManageDeviceKey_TorqueRange", resourceCulture);
            }
        }
        
        public static string T_Options {
            get {
                return ResourceManager.GetString("T_Options", resourceCulture);
            }
        }
        
        public static string T_ParameterFileVersionDowngradeNotSupported {
            get {
                return ResourceManager.GetString("T_ParameterFileVersionDowngradeNotSupported", resourceCulture);
            }
        }
        
        public static string T_ParameterFilter {
            get {
                return ResourceManager.GetString("T_ParameterFilter", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterAll {
            get {
                return ResourceManager.GetString("T_ParameterFilterAll", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterDelete {
            get {
                return ResourceManager.GetString("T_ParameterFilterDelete", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterDeleteTooltip {
            get {
                return ResourceManager.GetString("T_ParameterFilterDeleteTooltip", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterNewSettingname {
            get {
                return ResourceManager.GetString("T_ParameterFilterNewSettingname", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterOverwriteDeviceKey {
            get {
                return ResourceManager.GetString("T_ParameterFilterOverwriteDeviceKey", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterSaveCurrentConfigTooltip {
            get {
                return ResourceManager.GetString("T_ParameterFilterSaveCurrentConfigTooltip", resourceCulture);
            }
        }
        
        public static string T_ParameterFilterSelected {
            get {
                return ResourceManager.GetString("T_ParameterFilterSelected", resourceCulture);
            }
        }
        
        public static string T_Parameterisation_DirtyFlag {
            get {
                return ResourceManager.GetString("T_Parameterisation_DirtyFlag", resourceCulture);
            }
        }
        
        public static string T_ParameterLoadSuccess {
            get {
                return ResourceManager.GetString("T_ParameterLoadSuccess", resourceCulture);
            }
        }
        
        public static string T_ParameterSaveIncludeDefaultValuesQuestion {
            get {
                return ResourceManager.GetString("T_ParameterSaveIncludeDefaultValuesQuestion", resourceCulture);
            }
        }
        
        public static string T_ParameterSaveSuccess {
            get {
                return ResourceManager.GetString("T_ParameterSaveSuccess", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferActuatorRestart {
            get {
                return ResourceManager.GetString("T_ParameterTransferActuatorRestart", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferCollapseAllTooltip {
            get {
                return ResourceManager.GetString("T_ParameterTransferCollapseAllTooltip", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferDeviceKeyTransfer {
            get {
                return ResourceManager.GetString("T_ParameterTransferDeviceKeyTransfer", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferExpandAllTooltip {
            get {
                return ResourceManager.GetString("T_ParameterTransferExpandAllTooltip", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferExpandSelectedTooltip {
            get {
                return ResourceManager.GetString("T_ParameterTransferExpandSelectedTooltip", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferInsufficientUserLevel {
            get {
                return ResourceManager.GetString("T_ParameterTransferInsufficientUserLevel", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferParameterNotFound {
            get {
                return ResourceManager.GetString("T_ParameterTransferParameterNotFound", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferStartFile {
            get {
                return ResourceManager.GetString("T_ParameterTransferStartFile", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferSuccess {
            get {
                return ResourceManager.GetString("T_ParameterTransferSuccess", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferWithFailures {
            get {
                return ResourceManager.GetString("T_ParameterTransferWithFailures", resourceCulture);
            }
        }
        
        public static string T_ParameterTransferWriteFailed {
            get {
                return ResourceManager.GetString("T_ParameterTransferWriteFailed", resourceCulture);
            }
        }
        
        public static string T_Ribbon_MaintenanceEncoder {
            get {
                return ResourceManager.GetString("T_Ribbon_MaintenanceEncoder", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ParameterDownload {
            get {
                return ResourceManager.GetString("T_Ribbon_ParameterDownload", resourceCulture);
            }
        }
        
        public static string T_Ribbon_ParameterUpload {
            get {
                return ResourceManager.GetString("T_Ribbon_ParameterUpload", resourceCulture);
            }
        }
        
        public static string T_SelectLanguageForOutput {
            get {
                return ResourceManager.GetString("T_SelectLanguageForOutput", resourceCulture);
            }
        }
        
        public static string T_ShowOnlyNetworkPrinter {
            get {
                return ResourceManager.GetString("T_ShowOnlyNetworkPrinter", resourceCulture);
            }
        }
        
        public static string T_ShowOnlyNetworkPrinterDescription {
            get {
                return ResourceManager.GetString("T_ShowOnlyNetworkPrinterDescription", resourceCulture);
            }
        }
        
        public static string T_Sollwert {
            get {
                return ResourceManager.GetString("T_Sollwert", resourceCulture);
            }
        }
        
        public static string T_Start {
            get {
                return ResourceManager.GetString("T_Start", resourceCulture);
            }
        }
        
        public static string T_UserAbort {
            get {
                return ResourceManager.GetString("T_UserAbort", resourceCulture);
            }
        }
        
        public static string T_VersionOfActuatorFirmwareNotSupported {
            get {
                return ResourceManager.GetString("T_VersionOfActuatorFirmwareNotSupported", resourceCulture);
            }
        }
        
        public static string T_VersionOfParameterFileNotSupported {
            get {
                return ResourceManager.GetString("T_VersionOfParameterFileNotSupported", resourceCulture);
            }
        }
        
        public static string T_WarningPlainDeviceConnection {
            get {
                return ResourceManager.GetString("T_WarningPlainDeviceConnection", resourceCulture);
            }
        }
    }
}
