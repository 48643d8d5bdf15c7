namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SoftwareTexts {
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PasswordSuccessfullyChanged ähnelt.
        /// </summary>
        public static string T_PasswordSuccessfullyChanged {
            get {
                return ResourceManager.GetString("T_PasswordSuccessfullyChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PasswordWindow_EnterCode ähnelt.
        /// </summary>
        public static string T_PasswordWindow_EnterCode {
            get {
                return ResourceManager.GetString("T_PasswordWindow_EnterCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PasswordWindow_EnterPassword ähnelt.
        /// </summary>
        public static string T_PasswordWindow_EnterPassword {
            get {
                return ResourceManager.GetString("T_PasswordWindow_EnterPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PdfFileIsBeeingGeneratedPleaseWait ähnelt.
        /// </summary>
        public static string T_PdfFileIsBeeingGeneratedPleaseWait {
            get {
                return ResourceManager.GetString("T_PdfFileIsBeeingGeneratedPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PermissionInfoWindow_IfYouWantToGetHigherPermissionsMailTo ähnelt.
        /// </summary>
        public static string T_PermissionInfoWindow_IfYouWantToGetHigherPermissionsMailTo {
            get {
                return ResourceManager.GetString("T_PermissionInfoWindow_IfYouWantToGetHigherPermissionsMailTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PermissionInfoWindow_Permissions ähnelt.
        /// </summary>
        public static string T_PermissionInfoWindow_Permissions {
            get {
                return ResourceManager.GetString("T_PermissionInfoWindow_Permissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_AnErrorOccurredDuringInitLogEntryWasCreated ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_AnErrorOccurredDuringInitLogEntryWasCreated {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_AnErrorOccurredDuringInitLogEntryWasCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingOfChartFiles ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingOfChartFiles {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingOfChartFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheConfiguration ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheConfiguration {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_CharacteristicsAreReadPleaseWait ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_CharacteristicsAreReadPleaseWait {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_CharacteristicsAreReadPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_CheckLoadFromFile_InDirectoryADataDefinitioFileWasFoundLoad ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_CheckLoadFromFile_InDirectoryADataDefinitioFileWasFoundLoad {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_CheckLoadFromFile_InDirectoryADataDefinitioFileWasFoundLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_ConnectedDevice ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_ConnectedDevice {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_ConnectedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_Connecting ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_Connecting {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_Connecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_ConnectionInformation ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_ConnectionInformation {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_ConnectionInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_ConnectionIsBeingEstablished ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_ConnectionIsBeingEstablished {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_ConnectionIsBeingEstablished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_ConnectionWithDeviceWillBeEstablished ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_ConnectionWithDeviceWillBeEstablished {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_ConnectionWithDeviceWillBeEstablished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_DeviceAreDisconnected ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_DeviceAreDisconnected {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_DeviceAreDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_DifferentDatadefinitionFoundText ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_DifferentDatadefinitionFoundText {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_DifferentDatadefinitionFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_DoYouWantToOpenTheSnapshot ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_DoYouWantToOpenTheSnapshot {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_DoYouWantToOpenTheSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_DuringTryForGettingConnectionAnErrorOccurred ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_DuringTryForGettingConnectionAnErrorOccurred {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_DuringTryForGettingConnectionAnErrorOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_FILENAMEIsTransmitted ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_FILENAMEIsTransmitted {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_FILENAMEIsTransmitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_ForDetailsConfigurationHasToBeReadContinue ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_ForDetailsConfigurationHasToBeReadContinue {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_ForDetailsConfigurationHasToBeReadContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_LoadDataDefinitionManual ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_LoadDataDefinitionManual {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_LoadDataDefinitionManual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_NoValidDataDefVersionFound ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_NoValidDataDefVersionFound {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_NoValidDataDefVersionFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_OpenSnapshot ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_OpenSnapshot {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_OpenSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_OpenSnapshotFolder ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_OpenSnapshotFolder {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_OpenSnapshotFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_ReadConfiguration ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_ReadConfiguration {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_ReadConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_RelevantsParametersAreInitialized ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_RelevantsParametersAreInitialized {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_RelevantsParametersAreInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_SnapshotCreationZipError ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_SnapshotCreationZipError {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_SnapshotCreationZipError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TaskWillBeAborted ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TaskWillBeAborted {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TaskWillBeAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheActuatorDoesntRespondAnymoreADisconnectionWasExecuted ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheActuatorDoesntRespondAnymoreADisconnectionWasExecuted {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheActuatorDoesntRespondAnymoreADisconnectionWasExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheChartFilesAreRead ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheChartFilesAreRead {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheChartFilesAreRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheConfigurationIsRead ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheConfigurationIsRead {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheConfigurationIsRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheConnectionCouldntBeEstablished ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheConnectionCouldntBeEstablished {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheConnectionCouldntBeEstablished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheConnectionWithActuatorIsEstablished ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheConnectionWithActuatorIsEstablished {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheConnectionWithActuatorIsEstablished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheEventLogIsRead ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheEventLogIsRead {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheEventLogIsRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheEventLogIsReadPleaseWait ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheEventLogIsReadPleaseWait {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheEventLogIsReadPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheLocallyLoadedDataDefinitionVersionIs ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheLocallyLoadedDataDefinitionVersionIs {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheLocallyLoadedDataDefinitionVersionIs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheSnapshotIsCreated ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheSnapshotIsCreated {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheSnapshotIsCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_TheStateOfTheDeviceIsReadPleaseWait ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_TheStateOfTheDeviceIsReadPleaseWait {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_TheStateOfTheDeviceIsReadPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_FoundationFieldbus ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_FoundationFieldbus {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_FoundationFieldbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_HART ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_HART {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_HART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMBatt ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMBatt {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMBatt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMD2D3 ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMD2D3 {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMD2D3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMDAInOut ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMDAInOut {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMDAInOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMFQM ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMFQM {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMFQM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1BistableRelay ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1BistableRelay {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1BistableRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1Standard ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1Standard {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface1Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2BistableRelay ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2BistableRelay {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2BistableRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2Standard ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2Standard {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMInterface2Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMotorcontrol ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMotorcontrol {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMotorcontrol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMWG ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMWG {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMMWG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMOption ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMOption {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LLMOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LogicSafety ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LogicSafety {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_LogicSafety", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Logik ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Logik {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Logik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Modbus ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Modbus {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Modbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_OSS ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_OSS {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_OSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Profinet ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Profinet {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Profinet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_UnbekannterFeldbus ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_UnbekannterFeldbus {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_UnbekannterFeldbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UpdateStarted ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UpdateStarted {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UpdateStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_UploadSnapshot ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_UploadSnapshot {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_UploadSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_WantToOpenFolderOfSnapshot ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_WantToOpenFolderOfSnapshot {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_WantToOpenFolderOfSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDeviceViewModel_WantToUploadSnapshotToCloud ähnelt.
        /// </summary>
        public static string T_PhysicalDeviceViewModel_WantToUploadSnapshotToCloud {
            get {
                return ResourceManager.GetString("T_PhysicalDeviceViewModel_WantToUploadSnapshotToCloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PhysicalDevieViewModel_DatadefIsLoadedFromDevice ähnelt.
        /// </summary>
        public static string T_PhysicalDevieViewModel_DatadefIsLoadedFromDevice {
            get {
                return ResourceManager.GetString("T_PhysicalDevieViewModel_DatadefIsLoadedFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PicturePicker_SavePicture_3951 ähnelt.
        /// </summary>
        public static string T_PicturePicker_SavePicture_3951 {
            get {
                return ResourceManager.GetString("T_PicturePicker_SavePicture_3951", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PlainDeviceConnection ähnelt.
        /// </summary>
        public static string T_PlainDeviceConnection {
            get {
                return ResourceManager.GetString("T_PlainDeviceConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PlainDeviceConnection_NoConnectionSeleced ähnelt.
        /// </summary>
        public static string T_PlainDeviceConnection_NoConnectionSeleced {
            get {
                return ResourceManager.GetString("T_PlainDeviceConnection_NoConnectionSeleced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PlainDeviceConnection_OneConnectionAtATime ähnelt.
        /// </summary>
        public static string T_PlainDeviceConnection_OneConnectionAtATime {
            get {
                return ResourceManager.GetString("T_PlainDeviceConnection_OneConnectionAtATime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PreviousEnteredPasswordIsNotCorrect ähnelt.
        /// </summary>
        public static string T_PreviousEnteredPasswordIsNotCorrect {
            get {
                return ResourceManager.GetString("T_PreviousEnteredPasswordIsNotCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PrintPreviewDialog_ConfigurationOverview ähnelt.
        /// </summary>
        public static string T_PrintPreviewDialog_ConfigurationOverview {
            get {
                return ResourceManager.GetString("T_PrintPreviewDialog_ConfigurationOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PrintPreviewDialog_ShowPrintPreview ähnelt.
        /// </summary>
        public static string T_PrintPreviewDialog_ShowPrintPreview {
            get {
                return ResourceManager.GetString("T_PrintPreviewDialog_ShowPrintPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PrivacyPolicy ähnelt.
        /// </summary>
        public static string T_PrivacyPolicy {
            get {
                return ResourceManager.GetString("T_PrivacyPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_PrivacyPolicyReadAndAccept ähnelt.
        /// </summary>
        public static string T_PrivacyPolicyReadAndAccept {
            get {
                return ResourceManager.GetString("T_PrivacyPolicyReadAndAccept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_ChangeColour_843 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_ChangeColour_843 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_ChangeColour_843", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_DeleteAllDisplayedProcessData_840 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_DeleteAllDisplayedProcessData_840 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_DeleteAllDisplayedProcessData_840", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_DeleteDataSeries_819 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_DeleteDataSeries_819 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_DeleteDataSeries_819", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_DisplayedProcessData_839 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_DisplayedProcessData_839 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_DisplayedProcessData_839", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_EnterSearchTerm_811 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_EnterSearchTerm_811 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_EnterSearchTerm_811", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_Increment_3933 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_Increment_3933 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_Increment_3933", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_LineChart_875 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_LineChart_875 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_LineChart_875", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_ProcessDataIsLoaded_844 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_ProcessDataIsLoaded_844 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_ProcessDataIsLoaded_844", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_SelectPresentationType_933 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_SelectPresentationType_933 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_SelectPresentationType_933", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_SelectProcessDate_835 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_SelectProcessDate_835 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_SelectProcessDate_835", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_StackedBarChart_876 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_StackedBarChart_876 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_StackedBarChart_876", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcDataBox_ValueRange_3932 ähnelt.
        /// </summary>
        public static string T_ProcDataBox_ValueRange_3932 {
            get {
                return ResourceManager.GetString("T_ProcDataBox_ValueRange_3932", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessController_OpenComparisonCurve ähnelt.
        /// </summary>
        public static string T_ProcessController_OpenComparisonCurve {
            get {
                return ResourceManager.GetString("T_ProcessController_OpenComparisonCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessController_SaveCurve ähnelt.
        /// </summary>
        public static string T_ProcessController_SaveCurve {
            get {
                return ResourceManager.GetString("T_ProcessController_SaveCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessController_SelectPredefinedSettings ähnelt.
        /// </summary>
        public static string T_ProcessController_SelectPredefinedSettings {
            get {
                return ResourceManager.GetString("T_ProcessController_SelectPredefinedSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessController_SlowProcess ähnelt.
        /// </summary>
        public static string T_ProcessController_SlowProcess {
            get {
                return ResourceManager.GetString("T_ProcessController_SlowProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessController_MidProcess ähnelt.
        /// </summary>
        public static string T_ProcessController_MidProcess
        {
            get
            {
                return ResourceManager.GetString("T_ProcessController_MidProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessController_FastProcess ähnelt.
        /// </summary>
        public static string T_ProcessController_FastProcess
        {
            get
            {
                return ResourceManager.GetString("T_ProcessController_FastProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_AllDataObjects_4232 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_AllDataObjects_4232 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_AllDataObjects_4232", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_AutomaticallyCreateLogFile_4344 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_AutomaticallyCreateLogFile_4344 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_AutomaticallyCreateLogFile_4344", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_CurrentValue_4355 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_CurrentValue_4355 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_CurrentValue_4355", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_DataObjectsAreBeingLoadedP_4249 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_DataObjectsAreBeingLoadedP_4249 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_DataObjectsAreBeingLoadedP_4249", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_DataObjectsSelectedForReco_4233 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_DataObjectsSelectedForReco_4233 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_DataObjectsSelectedForReco_4233", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_DataPoints_4354 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_DataPoints_4354 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_DataPoints_4354", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_ExportRecording_4301 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_ExportRecording_4301 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_ExportRecording_4301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_ExportRecording_4303 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_ExportRecording_4303 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_ExportRecording_4303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_Feed_4238 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_Feed_4238 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_Feed_4238", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_ForCreatingANewDiagramSele_4234 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_ForCreatingANewDiagramSele_4234 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_ForCreatingANewDiagramSele_4234", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_LogDirectory_4282 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_LogDirectory_4282 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_LogDirectory_4282", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_LogFile_4343 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_LogFile_4343 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_LogFile_4343", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_NoLogDirectoryIsIndicated_4284 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_NoLogDirectoryIsIndicated_4284 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_NoLogDirectoryIsIndicated_4284", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_NoteSinceThisIsAConfigurat_4252 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_NoteSinceThisIsAConfigurat_4252 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_NoteSinceThisIsAConfigurat_4252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_NumberDataPoints_4218 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_NumberDataPoints_4218 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_NumberDataPoints_4218", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_OpenConfigurationFiles_4241 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_OpenConfigurationFiles_4241 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_OpenConfigurationFiles_4241", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_OpenConfiguration_4240 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_OpenConfiguration_4240 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_OpenConfiguration_4240", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_OpenLogDirectoryInWindowsE_4286 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_OpenLogDirectoryInWindowsE_4286 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_OpenLogDirectoryInWindowsE_4286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_OpenRecording_4224 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_OpenRecording_4224 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_OpenRecording_4224", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_OpenRecording_4246 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_OpenRecording_4246 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_OpenRecording_4246", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_OscilloscopeMode_4226 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_OscilloscopeMode_4226 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_OscilloscopeMode_4226", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_PercentualWidthOfFeedForAc_4221 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_PercentualWidthOfFeedForAc_4221 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_PercentualWidthOfFeedForAc_4221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_PleaseWait_4250 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_PleaseWait_4250 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_PleaseWait_4250", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_ProcessDataMonitorIsStarte_4293 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_ProcessDataMonitorIsStarte_4293 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_ProcessDataMonitorIsStarte_4293", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_ProcessDataMonitor_4217 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_ProcessDataMonitor_4217 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_ProcessDataMonitor_4217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_RecordingIsReadinPleaseWai_4248 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_RecordingIsReadinPleaseWai_4248 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_RecordingIsReadinPleaseWai_4248", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_RememberSelectedDirectoryW_4247 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_RememberSelectedDirectoryW_4247 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_RememberSelectedDirectoryW_4247", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_ResetRecording_4222 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_ResetRecording_4222 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_ResetRecording_4222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_RunTime_4237 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_RunTime_4237 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_RunTime_4237", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SaveConfigurationFile_4243 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SaveConfigurationFile_4243 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SaveConfigurationFile_4243", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SaveConfiguration_4239 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SaveConfiguration_4239 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SaveConfiguration_4239", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SaveRecording_4223 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SaveRecording_4223 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SaveRecording_4223", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SaveRecording_4251 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SaveRecording_4251 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SaveRecording_4251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_Search_4236 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_Search_4236 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_Search_4236", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SelectLogDirectory_4283 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SelectLogDirectory_4283 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SelectLogDirectory_4283", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SetEndDateOfRepresentedInt_4230 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SetEndDateOfRepresentedInt_4230 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SetEndDateOfRepresentedInt_4230", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_SetStartDateOfRepresentedI_4229 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_SetStartDateOfRepresentedI_4229 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_SetStartDateOfRepresentedI_4229", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_StartRecording_4219 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_StartRecording_4219 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_StartRecording_4219", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_StopRecording_4220 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_StopRecording_4220 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_StopRecording_4220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_TheConnectionWasUnexpected_4244 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_TheConnectionWasUnexpected_4244 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_TheConnectionWasUnexpected_4244", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_TheFileDoesNotContainAnyRe_4287 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_TheFileDoesNotContainAnyRe_4287 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_TheFileDoesNotContainAnyRe_4287", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_TheIndicatedLogDirectoryDo_4285 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_TheIndicatedLogDirectoryDo_4285 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_TheIndicatedLogDirectoryDo_4285", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine andere Zeichenfolge, die T_ProcessDataMonitorNeu_UpdateDiagramRepresentatio_4299 ähnelt.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_UpdateDiagramRepresentatio_4299 {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_UpdateDiagramRepresentatio_4299", resourceCulture);
            }
        }
    }
}
