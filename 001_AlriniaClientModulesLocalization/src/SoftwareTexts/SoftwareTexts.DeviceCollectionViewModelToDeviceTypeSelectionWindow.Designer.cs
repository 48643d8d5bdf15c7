namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_DeviceCollectionViewModel_TheFileIsNotValid {
            get {
                return ResourceManager.GetString("T_DeviceCollectionViewModel_TheFileIsNotValid", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionViewModel_ThereAreNoEvaluableFilesIncluded {
            get {
                return ResourceManager.GetString("T_DeviceCollectionViewModel_ThereAreNoEvaluableFilesIncluded", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigControl_EnterUnlockCode {
            get {
                return ResourceManager.GetString("T_DeviceConfigControl_EnterUnlockCode", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigControl_SDCardAvailable {
            get {
                return ResourceManager.GetString("T_DeviceConfigControl_SDCardAvailable", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigControl_SDCardNotAvailable {
            get {
                return ResourceManager.GetString("T_DeviceConfigControl_SDCardNotAvailable", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigControl_WriteLevel {
            get {
                return ResourceManager.GetString("T_DeviceConfigControl_WriteLevel", resourceCulture);
            }
        }
        
        public static string T_DeviceConfiguration_LoadDeviceConfiguration {
            get {
                return ResourceManager.GetString("T_DeviceConfiguration_LoadDeviceConfiguration", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ActuatorIsConnecting {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ActuatorIsConnecting", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ActuatorNotConnected {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ActuatorNotConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_CommunicationBusy {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_CommunicationBusy", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_CurrentSelecetedElementIsReadOnly {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_CurrentSelecetedElementIsReadOnly", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_DataObjectsAreBeingSubscribed {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_DataObjectsAreBeingSubscribed", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_DataObjectsAreBeingUnsubscribed {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_DataObjectsAreBeingUnsubscribed", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_DataobjektIsNotAvailableInDatadefinition {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_DataobjektIsNotAvailableInDatadefinition", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_NoValidChangedElementsExists {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_NoValidChangedElementsExists", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_NoWritableElementsFound {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_NoWritableElementsFound", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ParameterCouldNotBeWrittenBecauseValueIsInvalid {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ParameterCouldNotBeWrittenBecauseValueIsInvalid", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ReadParameterError {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ReadParameterError", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ReadParameterFileError {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ReadParameterFileError", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ReadParameterSuccess {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ReadParameterSuccess", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_SimulateParameterError {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_SimulateParameterError", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_SimulateParameterSuccess {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_SimulateParameterSuccess", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_SubscriptionParameterSuccess {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_SubscriptionParameterSuccess", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_SubscriptionValueChanged {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_SubscriptionValueChanged", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_TheConfigCouldNotBereadPleaseContactYourServicePartner {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_TheConfigCouldNotBereadPleaseContactYourServicePartner" +
                        "", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_TheDeviceConfigWasLoadedSuccessfully {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_TheDeviceConfigWasLoadedSuccessfully", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_TheSelectedElementCanNotBeReadOrWritten {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_TheSelectedElementCanNotBeReadOrWritten", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_TheSelectedElementCouldNotBeWritten {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_TheSelectedElementCouldNotBeWritten", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_TheSelectedElementHasAnInvalidValue {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_TheSelectedElementHasAnInvalidValue", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_TheSelectedElementIsNotChanged {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_TheSelectedElementIsNotChanged", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ValueIsNotValid {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ValueIsNotValid", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_ValueWasNotOverridden {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_ValueWasNotOverridden", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_WriteCommandoParameterError {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_WriteCommandoParameterError", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_WriteCommandoParameterSuccess {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_WriteCommandoParameterSuccess", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_WriteParameterError {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_WriteParameterError", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigViewModel_WriteParameterSuccess {
            get {
                return ResourceManager.GetString("T_DeviceConfigViewModel_WriteParameterSuccess", resourceCulture);
            }
        }
        
        public static string T_DeviceConfigView_OpenInSeparateTab {
            get {
                return ResourceManager.GetString("T_DeviceConfigView_OpenInSeparateTab", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_ActuatorConfigurationWithDifferentProductType {
            get {
                return ResourceManager.GetString("T_DeviceConfig_ActuatorConfigurationWithDifferentProductType", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_CollapseMenuBranch {
            get {
                return ResourceManager.GetString("T_DeviceConfig_CollapseMenuBranch", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_Command {
            get {
                return ResourceManager.GetString("T_DeviceConfig_Command", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_CommandParameter {
            get {
                return ResourceManager.GetString("T_DeviceConfig_CommandParameter", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_CommandParameterError {
            get {
                return ResourceManager.GetString("T_DeviceConfig_CommandParameterError", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_CommandParameterSuccess {
            get {
                return ResourceManager.GetString("T_DeviceConfig_CommandParameterSuccess", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_ConfigurationsWithDifferentProductTypes {
            get {
                return ResourceManager.GetString("T_DeviceConfig_ConfigurationsWithDifferentProductTypes", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_ErpConfigurationWithDifferentProductType {
            get {
                return ResourceManager.GetString("T_DeviceConfig_ErpConfigurationWithDifferentProductType", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_ExpandMenuBranch {
            get {
                return ResourceManager.GetString("T_DeviceConfig_ExpandMenuBranch", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_Menu {
            get {
                return ResourceManager.GetString("T_DeviceConfig_Menu", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_Parameter {
            get {
                return ResourceManager.GetString("T_DeviceConfig_Parameter", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_ProcessData {
            get {
                return ResourceManager.GetString("T_DeviceConfig_ProcessData", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_RedoValueChange {
            get {
                return ResourceManager.GetString("T_DeviceConfig_RedoValueChange", resourceCulture);
            }
        }
        
        public static string T_DeviceConfig_UndoValueChange {
            get {
                return ResourceManager.GetString("T_DeviceConfig_UndoValueChange", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_Mono_BluetoothDiscovery_ShouldTurnOnLocationService {
            get {
                return ResourceManager.GetString("T_DeviceConnection_Mono_BluetoothDiscovery_ShouldTurnOnLocationService", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_ReadDataDefinitionsFromDevice {
            get {
                return ResourceManager.GetString("T_DeviceConnection_ReadDataDefinitionsFromDevice", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_RemoveAllPairedDevices {
            get {
                return ResourceManager.GetString("T_DeviceConnection_RemoveAllPairedDevices", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_TheActuatorIsConnected {
            get {
                return ResourceManager.GetString("T_DeviceConnection_TheActuatorIsConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_TheActuatorIsDiscovered {
            get {
                return ResourceManager.GetString("T_DeviceConnection_TheActuatorIsDiscovered", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_TheActuatorWasFound {
            get {
                return ResourceManager.GetString("T_DeviceConnection_TheActuatorWasFound", resourceCulture);
            }
        }
        
        public static string T_DeviceConnection_TheActuatorWasntFound {
            get {
                return ResourceManager.GetString("T_DeviceConnection_TheActuatorWasntFound", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_ConfigFileReadCorrectly {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_ConfigFileReadCorrectly", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_ConfigFileWasAlreadyRead {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_ConfigFileWasAlreadyRead", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_EventLogReadCorrectly {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_EventLogReadCorrectly", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_EventLogWasReadAlready {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_EventLogWasReadAlready", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_NoConfigFileAvailable {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_NoConfigFileAvailable", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_NoEventLogAvailableInSnapshot {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_NoEventLogAvailableInSnapshot", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_TheSnapshotsWereReadCorrectly {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_TheSnapshotsWereReadCorrectly", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_UnknownErrorOccurredDuringLoading {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_UnknownErrorOccurredDuringLoading", resourceCulture);
            }
        }
        
        public static string T_DeviceDataAnalysis_UnknownErrorOccurredDuringReadingEventLog {
            get {
                return ResourceManager.GetString("T_DeviceDataAnalysis_UnknownErrorOccurredDuringReadingEventLog", resourceCulture);
            }
        }
        
        public static string T_DeviceDataDefinition {
            get {
                return ResourceManager.GetString("T_DeviceDataDefinition", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryViewModel_DevicesAreScanned {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryViewModel_DevicesAreScanned", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryViewModel_TheActuatorWillBeConnected {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryViewModel_TheActuatorWillBeConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_Adapter {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_Adapter", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_AddToFavoriteConnection {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_AddToFavoriteConnection", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_DeletesTheSavedActuators {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_DeletesTheSavedActuators", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_DevicesAreDiscovered {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_DevicesAreDiscovered", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_DeviceSearch {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_DeviceSearch", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_FavoriteConnection {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_FavoriteConnection", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_Favorits {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_Favorits", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_PreferredFavoriteConnection {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_PreferredFavoriteConnection", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_RemoveFromFavoriteConnections {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_RemoveFromFavoriteConnections", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_SetAsFavoriteConnection {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_SetAsFavoriteConnection", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_Type {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_Type", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscoveryWindow_Update {
            get {
                return ResourceManager.GetString("T_DeviceDiscoveryWindow_Update", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscovery_BluetoothNotFoundMessage {
            get {
                return ResourceManager.GetString("T_DeviceDiscovery_BluetoothNotFoundMessage", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscovery_BluetoothNotFoundTitle {
            get {
                return ResourceManager.GetString("T_DeviceDiscovery_BluetoothNotFoundTitle", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscovery_SearchHintText {
            get {
                return ResourceManager.GetString("T_DeviceDiscovery_SearchHintText", resourceCulture);
            }
        }
        
        public static string T_DeviceDiscovery_WasConnectedBefore {
            get {
                return ResourceManager.GetString("T_DeviceDiscovery_WasConnectedBefore", resourceCulture);
            }
        }
        
        public static string T_DeviceDocumentPanelViewModel_ThisControlIsConnectedToAnActuator {
            get {
                return ResourceManager.GetString("T_DeviceDocumentPanelViewModel_ThisControlIsConnectedToAnActuator", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClientViewModel_NoDocumentsWereFound {
            get {
                return ResourceManager.GetString("T_DeviceInfoClientViewModel_NoDocumentsWereFound", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClientViewModel_TheDocumentsCantBeFoundBecauseOfTimeout {
            get {
                return ResourceManager.GetString("T_DeviceInfoClientViewModel_TheDocumentsCantBeFoundBecauseOfTimeout", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClientViewModel_TheFileCouldNotBeSavedBecauseItIsAlreadyOpened {
            get {
                return ResourceManager.GetString("T_DeviceInfoClientViewModel_TheFileCouldNotBeSavedBecauseItIsAlreadyOpened", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AnErrorHasOccurredWhileTryingTo_4568 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AnErrorHasOccurredWhileTryingTo_4568", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AnErrorOccurredWhenOpeningTheGe_4524 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AnErrorOccurredWhenOpeningTheGe_4524", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AnErrorOccurredWhenTryingToDown_4546 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AnErrorOccurredWhenTryingToDown_4546", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AnErrorOccurredWhenTryingToOpen_4540 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AnErrorOccurredWhenTryingToOpen_4540", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AnErrorOccurredWhenTryingToOpen_4543 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AnErrorOccurredWhenTryingToOpen_4543", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_ATimeoutHasOccurredTheServerDid_4567 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_ATimeoutHasOccurredTheServerDid_4567", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AtLeastOneOfTheSelectedFilesAlr_4536 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AtLeastOneOfTheSelectedFilesAlr_4536", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_AvailableDocumentsForCONTEXTSTR_4550 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_AvailableDocumentsForCONTEXTSTR_4550", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DocumentsAreBeingDownloaded_4537 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DocumentsAreBeingDownloaded_4537", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_Download {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_Download", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DownloadAll_4558 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DownloadAll_4558", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DownloadDocument {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DownloadDocument", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DownloadTheSelectedDocuments {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DownloadTheSelectedDocuments", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DoYouWantToDownloadTheSelectedF_4541 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DoYouWantToDownloadTheSelectedF_4541", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DoYouWantToOpenTheDownloadedDoc_4544 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DoYouWantToOpenTheDownloadedDoc_4544", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_DoYouWishToOpenTheDirectoryCont_4538 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_DoYouWishToOpenTheDirectoryCont_4538", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_LoadFromCache_4549 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_LoadFromCache_4549", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_LoginFailed_4569 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_LoginFailed_4569", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_MarkForDownload {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_MarkForDownload", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_NoDocumentsFound_4553 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_NoDocumentsFound_4553", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_NoDocumentsWereFoundCorrespondi_4552 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_NoDocumentsWereFoundCorrespondi_4552", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_OpenDirectory_4539 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_OpenDirectory_4539", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_OpenDocument_4545 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_OpenDocument_4545", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_OpenDownloadDirectory_4557 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_OpenDownloadDirectory_4557", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_OpenOrDownloadDownloadedDocument {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_OpenOrDownloadDownloadedDocument", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_OrderserialNumber_4556 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_OrderserialNumber_4556", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_SearchForAvailableDocuments_4559 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_SearchForAvailableDocuments_4559", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_SearchingForAvailableDocuments_4551 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_SearchingForAvailableDocuments_4551", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_TheCONTEXTSTRINGWasFoundInTheCa_4548 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_TheCONTEXTSTRINGWasFoundInTheCa_4548", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_TheNumberNUMBEREnteredDoesNotCo_4547 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_TheNumberNUMBEREnteredDoesNotCo_4547", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_TheOrderDoesNotContainAnyPositi_4554 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_TheOrderDoesNotContainAnyPositi_4554", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_TheOrderDoesNotContainAnyPositi_4555 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_TheOrderDoesNotContainAnyPositi_4555", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoClient_UpdateFile_4542 {
            get {
                return ResourceManager.GetString("T_DeviceInfoClient_UpdateFile_4542", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoViewModel_ConfigDownload {
            get {
                return ResourceManager.GetString("T_DeviceInfoViewModel_ConfigDownload", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoViewModel_ForDetailsDownloadConfig {
            get {
                return ResourceManager.GetString("T_DeviceInfoViewModel_ForDetailsDownloadConfig", resourceCulture);
            }
        }
        
        public static string T_DeviceInfoWindow_DownloadActuatorDocuments {
            get {
                return ResourceManager.GetString("T_DeviceInfoWindow_DownloadActuatorDocuments", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_Duration {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_Duration", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_EndTime {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_EndTime", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_FileSize {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_FileSize", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_MaxLabel {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_MaxLabel", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_MeasurementInterval {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_MeasurementInterval", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_ReadTestfile {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_ReadTestfile", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_Receive {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_Receive", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_ReceiveLabel {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_ReceiveLabel", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_Send {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_Send", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_SendLabel {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_SendLabel", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_StartTime {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_StartTime", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_WriteTestfile {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_WriteTestfile", resourceCulture);
            }
        }
        
        public static string T_DeviceInterfaceInfoUserControl_XAxisTitle {
            get {
                return ResourceManager.GetString("T_DeviceInterfaceInfoUserControl_XAxisTitle", resourceCulture);
            }
        }
        
        public static string T_DeviceIsConnected {
            get {
                return ResourceManager.GetString("T_DeviceIsConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceIsNotConnected {
            get {
                return ResourceManager.GetString("T_DeviceIsNotConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceStatusViewModel_Gerätestatus {
            get {
                return ResourceManager.GetString("T_DeviceStatusViewModel_Gerätestatus", resourceCulture);
            }
        }
        
        public static string T_DeviceStatusViewModel_TheCurrentStateIsreadPleaseWait {
            get {
                return ResourceManager.GetString("T_DeviceStatusViewModel_TheCurrentStateIsreadPleaseWait", resourceCulture);
            }
        }
        
        public static string T_DeviceTabTitle {
            get {
                return ResourceManager.GetString("T_DeviceTabTitle", resourceCulture);
            }
        }
        
        public static string T_DeviceTabTitleDescription {
            get {
                return ResourceManager.GetString("T_DeviceTabTitleDescription", resourceCulture);
            }
        }
        
        public static string T_DeviceTypeSelectionWindow_ActuatorSelection {
            get {
                return ResourceManager.GetString("T_DeviceTypeSelectionWindow_ActuatorSelection", resourceCulture);
            }
        }
    }
}
