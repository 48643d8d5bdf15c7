namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class SoftwareTexts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SoftwareTexts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts", typeof(SoftwareTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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

        public static string T_ApplicationOptionsWindow_AutomaticallyShowConsistencyCheck {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_AutomaticallyShowConsistencyCheck", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_AutomaticLogin {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_AutomaticLogin", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_BluetoothInterfaceType {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_BluetoothInterfaceType", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ConnectionObserver {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ConnectionObserver", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_Datadefinitions {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_Datadefinitions", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_DeactivateAfterConnection {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_DeactivateAfterConnection", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_DefaultBaudRate {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_DefaultBaudRate", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_DefaultWorkingDirectory {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_DefaultWorkingDirectory", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_EditDefaultWorkingDirectory {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_EditDefaultWorkingDirectory", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ExpertMode {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ExpertMode", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ExpertModeDescription {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ExpertModeDescription", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ExpertModeDescriptionPridatra {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ExpertModeDescriptionPridatra", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ExpertModeSecurityQuestion {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ExpertModeSecurityQuestion", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_FontSize {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_FontSize", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ForActuatorsWhichSupportDeactivation {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ForActuatorsWhichSupportDeactivation", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_GeneralSettings {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_GeneralSettings", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_HintACompleteLanguageSwitch {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_HintACompleteLanguageSwitch", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_InvalidWorkingDirectorySelected {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_InvalidWorkingDirectorySelected", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_IsUwpBluetoothActivated {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_IsUwpBluetoothActivated", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_Language {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_Language", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_LoadPermissionsFromCloud {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_LoadPermissionsFromCloud", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_LogCompleteCommunication {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_LogCompleteCommunication", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_Logging {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_Logging", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_LoginDeviceDescription {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_LoginDeviceDescription", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_LoginDeviceShort {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_LoginDeviceShort", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_LogLevel {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_LogLevel", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWIndow_NoLanguageSelected {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWIndow_NoLanguageSelected", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_OpenLogDirectory {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_OpenLogDirectory", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_OptionManualReloadDataDefinitionsOnConnection {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_OptionManualReloadDataDefinitionsOnConnection", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_PreferredConnectionType {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_PreferredConnectionType", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_PreferredDeviceType {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_PreferredDeviceType", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_RemeberLastSelectedDirectory {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_RemeberLastSelectedDirectory", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ResetSettings {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ResetSettings", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ResetSettingsToDefault {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ResetSettingsToDefault", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_SelectDirectory {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_SelectDirectory", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_SendLogfiles {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_SendLogfiles", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_ShowDatadefinitionSelection {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_ShowDatadefinitionSelection", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_Updates {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_Updates", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_UserAccount {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_UserAccount", resourceCulture);
            }
        }
        
        public static string T_ApplicationOptionsWindow_Zoom {
            get {
                return ResourceManager.GetString("T_ApplicationOptionsWindow_Zoom", resourceCulture);
            }
        }
        
        public static string T_Application_Error {
            get {
                return ResourceManager.GetString("T_Application_Error", resourceCulture);
            }
        }
        
        public static string T_AssetManagement_FileExplorerTitle_SelectFile {
            get {
                return ResourceManager.GetString("T_AssetManagement_FileExplorerTitle_SelectFile", resourceCulture);
            }
        }
        
        public static string T_AssetManagement_UploadToCloud {
            get {
                return ResourceManager.GetString("T_AssetManagement_UploadToCloud", resourceCulture);
            }
        }
        
        public static string T_Attributes_DataType_695 {
            get {
                return ResourceManager.GetString("T_Attributes_DataType_695", resourceCulture);
            }
        }
        
        public static string T_Attributes_Orderspecific_694 {
            get {
                return ResourceManager.GetString("T_Attributes_Orderspecific_694", resourceCulture);
            }
        }
        
        public static string T_Attributes_ScaleFactor_693 {
            get {
                return ResourceManager.GetString("T_Attributes_ScaleFactor_693", resourceCulture);
            }
        }
        
        public static string T_AlriniaCloudPasswordCriteria {
            get {
                return ResourceManager.GetString("T_AlriniaCloudPasswordCriteria", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_AddToALRINIACloud_3910 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_AddToALRINIACloud_3910", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_AnALRINIAActuatorWithTheDesignationTitleS_3912 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_AnALRINIAActuatorWithTheDesignationTitleS_3912", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_ALRINIACloudAccountForUserUserIsBeingCrea_3929 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_ALRINIACloudAccountForUserUserIsBeingCrea_3929", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_CheckWhetherTheSerialNumberSerialNoAlr_3931 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_CheckWhetherTheSerialNumberSerialNoAlr_3931", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_CheckWhetherTheUserUSERAlreadyExists_3928 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_CheckWhetherTheUserUSERAlreadyExists_3928", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_ConfirmDelete_3935 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_ConfirmDelete_3935", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_DesignationOfTheALRINIAActuator_3908 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_DesignationOfTheALRINIAActuator_3908", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_Designation_3907 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_Designation_3907", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_DoYouReallyWantToRemoveTheDeviceDEVICE_3936 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_DoYouReallyWantToRemoveTheDeviceDEVICE_3936", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_DoYouWantToAddTheScannedActuatorToTheA_3911 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_DoYouWantToAddTheScannedActuatorToTheA_3911", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_MyActuator_3937 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_MyActuator_3937", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_MyDevices_3934 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_MyDevices_3934", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_NoALRINIACloudUserAccountAvailable_3905 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_NoALRINIACloudUserAccountAvailable_3905", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_NoDesignationEntered_3909 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_NoDesignationEntered_3909", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_NoteThisRequestCanBeDeactivatedInSETTI_3918 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_NoteThisRequestCanBeDeactivatedInSETTI_3918", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_TheDeviceDEVICEIsBeingAddedToTheALRINIACl_3930 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_TheDeviceDEVICEIsBeingAddedToTheALRINIACl_3930", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_YourALRINIACloudAccountDoesAlreadyInclude_3913 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_YourALRINIACloudAccountDoesAlreadyInclude_3913", resourceCulture);
            }
        }
        
        public static string T_ALRINIACloud_YourUserNameHasNotYetBeenAssignedToAnU_3906 {
            get {
                return ResourceManager.GetString("T_ALRINIACloud_YourUserNameHasNotYetBeenAssignedToAnU_3906", resourceCulture);
            }
        }
        
        public static string T_RenlanixFirmwareDownloadService_AuthenticationFailed {
            get {
                return ResourceManager.GetString("T_RenlanixFirmwareDownloadService_AuthenticationFailed", resourceCulture);
            }
        }
        
        public static string T_RenlanixFirmwareDownloadService_TheDeviceTypeIsUnknown {
            get {
                return ResourceManager.GetString("T_RenlanixFirmwareDownloadService_TheDeviceTypeIsUnknown", resourceCulture);
            }
        }
        
        public static string T_RenlanixFirmwareDownloadService_ServeReturnedWrongData {
            get {
                return ResourceManager.GetString("T_RenlanixFirmwareDownloadService_ServeReturnedWrongData", resourceCulture);
            }
        }
        
        public static string T_RenlanixFirmwareDownloadService_ServerNotAvailable {
            get {
                return ResourceManager.GetString("T_RenlanixFirmwareDownloadService_ServerNotAvailable", resourceCulture);
            }
        }
        
        public static string T_RenlanixFirmwareDownloadService_TheFileIsCorruptAndIsDeleted {
            get {
                return ResourceManager.GetString("T_RenlanixFirmwareDownloadService_TheFileIsCorruptAndIsDeleted", resourceCulture);
            }
        }
        
        public static string T_RenlanixFirmwareDownloadService_TheVersionIsNotValidAnymoreAndWasDeleted {
            get {
                return ResourceManager.GetString("T_RenlanixFirmwareDownloadService_TheVersionIsNotValidAnymoreAndWasDeleted", resourceCulture);
            }
        }
        
        public static string T_Ausdruck_Of_1031 {
            get {
                return ResourceManager.GetString("T_Ausdruck_Of_1031", resourceCulture);
            }
        }
        
        public static string T_Ausdruck_Page_1030 {
            get {
                return ResourceManager.GetString("T_Ausdruck_Page_1030", resourceCulture);
            }
        }
        
        public static string T_Authentication_AuthorizationFailed_3513 {
            get {
                return ResourceManager.GetString("T_Authentication_AuthorizationFailed_3513", resourceCulture);
            }
        }
        
        public static string T_Authentication_InvalidUserNameOrPassword_3514 {
            get {
                return ResourceManager.GetString("T_Authentication_InvalidUserNameOrPassword_3514", resourceCulture);
            }
        }
        
        public static string T_Authentication_PleaseLogInFirst_3515 {
            get {
                return ResourceManager.GetString("T_Authentication_PleaseLogInFirst_3515", resourceCulture);
            }
        }
        
        public static string T_Authentication_UserIsNotAuthenticated_3512 {
            get {
                return ResourceManager.GetString("T_Authentication_UserIsNotAuthenticated_3512", resourceCulture);
            }
        }
        
        public static string T_Available {
            get {
                return ResourceManager.GetString("T_Available", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_AvailableDocumentsF_3395 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_AvailableDocumentsF_3395", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_AvailableDocuments_3392 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_AvailableDocuments_3392", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_AvailableDocuments_3394 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_AvailableDocuments_3394", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_AVersionOfLocallySa_3863 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_AVersionOfLocallySa_3863", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_Delete_3406 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_Delete_3406", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_DisplayAllOrderRela_3398 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_DisplayAllOrderRela_3398", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_Documents_3393 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_Documents_3393", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_Download_3403 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_Download_3403", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_LocalVersion_3864 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_LocalVersion_3864", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_LoginNow_3405 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_LoginNow_3405", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_OnlineVersion_3865 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_OnlineVersion_3865", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_OrderDetails_3399 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_OrderDetails_3399", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_OrderDocumentation_3402 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_OrderDocumentation_3402", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_RetrievingAvailable_3396 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_RetrievingAvailable_3396", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_SelectSource_3862 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_SelectSource_3862", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_ShowAllRelatedItems_3397 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_ShowAllRelatedItems_3397", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_ShowGeolocations_3401 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_ShowGeolocations_3401", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_ShowGeolocation_3400 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_ShowGeolocation_3400", resourceCulture);
            }
        }
        
        public static string T_AvailableDocumentationScreen_TheDocumentsAreAvai_3404 {
            get {
                return ResourceManager.GetString("T_AvailableDocumentationScreen_TheDocumentsAreAvai_3404", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_CDFFileOutput_3787 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_CDFFileOutput_3787", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_ConvertBinaryDataToCDFFormat_3784 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_ConvertBinaryDataToCDFFormat_3784", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Convert_3789 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Convert_3789", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_CopyToCDT_3792 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_CopyToCDT_3792", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Data_3802 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Data_3802", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_DeleteLog_3793 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_DeleteLog_3793", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_DeleteMemory_3794 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_DeleteMemory_3794", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_DeviceTypeAC2SGXCouldNotBeRe_3811 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_DeviceTypeAC2SGXCouldNotBeRe_3811", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_DeviceTypeInBinaryFile_3814 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_DeviceTypeInBinaryFile_3814", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_DoorsName_3798 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_DoorsName_3798", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_EndReachedContinueSearchFrom_3816 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_EndReachedContinueSearchFrom_3816", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_ErrorLog_3803 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_ErrorLog_3803", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_ID_3799 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_ID_3799", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Load_3796 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Load_3796", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_NoCDFFileNameIndicated_3810 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_NoCDFFileNameIndicated_3810", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_NoDataInMemory_3808 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_NoDataInMemory_3808", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_NoteWhenIndicating2FileTypes_3805 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_NoteWhenIndicating2FileTypes_3805", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Operation_3788 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Operation_3788", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_ParameterBIN_3786 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_ParameterBIN_3786", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_PleaseCheckSetDeviceTypeInCD_3812 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_PleaseCheckSetDeviceTypeInCD_3812", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_PleaseFirstStateAndConvertBi_3809 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_PleaseFirstStateAndConvertBi_3809", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_ProcessDataBIN_3785 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_ProcessDataBIN_3785", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_SaveCDFFile_3790 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_SaveCDFFile_3790", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_SaveCDFFile_3797 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_SaveCDFFile_3797", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Search_3795 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Search_3795", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_SetDeviceTypeIs_3813 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_SetDeviceTypeIs_3813", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_StandardValue_3817 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_StandardValue_3817", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Status_3801 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Status_3801", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_Unit_3804 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_Unit_3804", resourceCulture);
            }
        }
        
        public static string T_BinaryFileConverter_ValueFromFile_3800 {
            get {
                return ResourceManager.GetString("T_BinaryFileConverter_ValueFromFile_3800", resourceCulture);
            }
        }
        
        public static string T_BluetoothDiscoveryWindow_BTVersion {
            get {
                return ResourceManager.GetString("T_BluetoothDiscoveryWindow_BTVersion", resourceCulture);
            }
        }
        
        public static string T_Bluetooth_DoNotDisplayDevicesOutOfReachOfRecepti_690 {
            get {
                return ResourceManager.GetString("T_Bluetooth_DoNotDisplayDevicesOutOfReachOfRecepti_690", resourceCulture);
            }
        }
        
        public static string T_Bluetooth_FindMode_573 {
            get {
                return ResourceManager.GetString("T_Bluetooth_FindMode_573", resourceCulture);
            }
        }
        
        public static string T_Bluetooth_Intensive_688 {
            get {
                return ResourceManager.GetString("T_Bluetooth_Intensive_688", resourceCulture);
            }
        }
        
        public static string T_Bluetooth_SearchPaus_966 {
            get {
                return ResourceManager.GetString("T_Bluetooth_SearchPaus_966", resourceCulture);
            }
        }
        
        public static string T_Bluetooth_SearchTime_689 {
            get {
                return ResourceManager.GetString("T_Bluetooth_SearchTime_689", resourceCulture);
            }
        }
        
        public static string T_Bluetooth_Standard_687 {
            get {
                return ResourceManager.GetString("T_Bluetooth_Standard_687", resourceCulture);
            }
        }
        
        public static string T_Byte {
            get {
                return ResourceManager.GetString("T_Byte", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_1InputValues_1069 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_1InputValues_1069", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_2CalculatedEnableCodes_1070 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_2CalculatedEnableCodes_1070", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_AdaptivePositioner_1079 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_AdaptivePositioner_1079", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_AdditionalBusInputs_1083 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_AdditionalBusInputs_1083", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_AFaultHasOccurredDuringEnableCodeC_926 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_AFaultHasOccurredDuringEnableCodeC_926", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_Batch_1068 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_Batch_1068", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_BypassFunction_1086 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_BypassFunction_1086", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_CalculatedEnableCodes_919 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_CalculatedEnableCodes_919", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_CalculateEnableCode_917 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_CalculateEnableCode_917", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_ChangeParameters_1056 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_ChangeParameters_1056", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_CheckSerialNumberFormat_1041 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_CheckSerialNumberFormat_1041", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_CopyTableToBuffer_921 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_CopyTableToBuffer_921", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_DeleteListWithInputValues_1078 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_DeleteListWithInputValues_1078", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_Email_918 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_Email_918", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_EnableCodes_928 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_EnableCodes_928", resourceCulture);
            }
        }
        
        public static string T_CalcKeyDialog_EnableCode_915 {
            get {
                return ResourceManager.GetString("T_CalcKeyDialog_EnableCode_915", resourceCulture);
            }
        }
        
        public static string AboutVersion {
            get {
                return ResourceManager.GetString("AboutVersion", resourceCulture);
            }
        }
        
        public static string AppConfirmDeleteUserAccount {
            get {
                return ResourceManager.GetString("AppConfirmDeleteUserAccount", resourceCulture);
            }
        }
        
        public static string AppDeleteFile {
            get {
                return ResourceManager.GetString("AppDeleteFile", resourceCulture);
            }
        }
        
        public static string AppDeleteFolder {
            get {
                return ResourceManager.GetString("AppDeleteFolder", resourceCulture);
            }
        }
        
        public static string AppHintTitle {
            get {
                return ResourceManager.GetString("AppHintTitle", resourceCulture);
            }
        }
        
        public static string AppNewFolderTitle {
            get {
                return ResourceManager.GetString("AppNewFolderTitle", resourceCulture);
            }
        }
        
        public static string Bluetooth {
            get {
                return ResourceManager.GetString("Bluetooth", resourceCulture);
            }
        }
        
        public static string Cancelled {
            get {
                return ResourceManager.GetString("Cancelled", resourceCulture);
            }
        }
        
        public static string ChangeSwitchModeAfterConnectionEstablishedQuestion {
            get {
                return ResourceManager.GetString("ChangeSwitchModeAfterConnectionEstablishedQuestion", resourceCulture);
            }
        }
        
        public static string ChangeSwitchModeBeforeDisconnectQuestion {
            get {
                return ResourceManager.GetString("ChangeSwitchModeBeforeDisconnectQuestion", resourceCulture);
            }
        }
        
        public static string ChangeSwitchModeBeforeDisconnectQuestionTitle {
            get {
                return ResourceManager.GetString("ChangeSwitchModeBeforeDisconnectQuestionTitle", resourceCulture);
            }
        }
        
        public static string CheckInternetConnection {
            get {
                return ResourceManager.GetString("CheckInternetConnection", resourceCulture);
            }
        }
        
        public static string DataObjectStatusInvalid {
            get {
                return ResourceManager.GetString("DataObjectStatusInvalid", resourceCulture);
            }
        }
        
        public static string DatasetValue {
            get {
                return ResourceManager.GetString("DatasetValue", resourceCulture);
            }
        }
        
        public static string DatasetValues {
            get {
                return ResourceManager.GetString("DatasetValues", resourceCulture);
            }
        }
        
        public static string DeleteAccountError {
            get {
                return ResourceManager.GetString("DeleteAccountError", resourceCulture);
            }
        }
        
        public static string DeleteAccountSuccessful {
            get {
                return ResourceManager.GetString("DeleteAccountSuccessful", resourceCulture);
            }
        }
        
        public static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        public static string ParameterFileExists {
            get {
                return ResourceManager.GetString("ParameterFileExists", resourceCulture);
            }
        }
        
        public static string ParameterNoPermission {
            get {
                return ResourceManager.GetString("ParameterNoPermission", resourceCulture);
            }
        }
        
        public static string ProfoxFirmwareUpdateRequired {
            get {
                return ResourceManager.GetString("ProfoxFirmwareUpdateRequired", resourceCulture);
            }
        }
        
        public static string RelevantValues {
            get {
                return ResourceManager.GetString("RelevantValues", resourceCulture);
            }
        }
        
        public static string RemoteClose {
            get {
                return ResourceManager.GetString("RemoteClose", resourceCulture);
            }
        }
        
        public static string RemoteControlResetErrorMemoryErr {
            get {
                return ResourceManager.GetString("RemoteControlResetErrorMemoryErr", resourceCulture);
            }
        }
        
        public static string RemoteControlResetErrorMemorySuc {
            get {
                return ResourceManager.GetString("RemoteControlResetErrorMemorySuc", resourceCulture);
            }
        }
        
        public static string RemoteOpen {
            get {
                return ResourceManager.GetString("RemoteOpen", resourceCulture);
            }
        }
        
        public static string ResetErrorMemoryInProgress {
            get {
                return ResourceManager.GetString("ResetErrorMemoryInProgress", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string SearchContextMenuAction {
            get {
                return ResourceManager.GetString("SearchContextMenuAction", resourceCulture);
            }
        }
        
        public static string ServiceCaseFieldServiceRepair {
            get {
                return ResourceManager.GetString("ServiceCaseFieldServiceRepair", resourceCulture);
            }
        }
        
        public static string ServiceCaseInhouseRepair {
            get {
                return ResourceManager.GetString("ServiceCaseInhouseRepair", resourceCulture);
            }
        }
        
        public static string ServiceCaseSalesDevice {
            get {
                return ResourceManager.GetString("ServiceCaseSalesDevice", resourceCulture);
            }
        }
        
        public static string ServiceCaseSalesSparePart {
            get {
                return ResourceManager.GetString("ServiceCaseSalesSparePart", resourceCulture);
            }
        }
        
        public static string ServiceCaseTechnicalSupport {
            get {
                return ResourceManager.GetString("ServiceCaseTechnicalSupport", resourceCulture);
            }
        }
        
        public static string SnapshotAnalyzerViewModel_TheResultWillBeSavedInTheFile {
            get {
                return ResourceManager.GetString("SnapshotAnalyzerViewModel_TheResultWillBeSavedInTheFile", resourceCulture);
            }
        }
        
        public static string StartDiscovery {
            get {
                return ResourceManager.GetString("StartDiscovery", resourceCulture);
            }
        }
        
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        public static string StopDiscovery {
            get {
                return ResourceManager.GetString("StopDiscovery", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_City {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_City", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_Company {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_Company", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_Country {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_Country", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_FollowingFieldsAreEmpty {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_FollowingFieldsAreEmpty", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_Street {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_Street", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_TheChangedUserProfileIsSavedPleaseWait {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_TheChangedUserProfileIsSavedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_TheRegistrationWasSuccessful {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_TheRegistrationWasSuccessful", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_UserProfileSuccessfullyChanged {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_UserProfileSuccessfullyChanged", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindowViewModel_Zip {
            get {
                return ResourceManager.GetString("T_AccountEditWindowViewModel_Zip", resourceCulture);
            }
        }
        
        public static string T_AccountEditWindow_SaveChanges {
            get {
                return ResourceManager.GetString("T_AccountEditWindow_SaveChanges", resourceCulture);
            }
        }
        
        public static string T_AccountRegistrationWindowViewModel_RegistrationIsBeingExecutedPleaseWait {
            get {
                return ResourceManager.GetString("T_AccountRegistrationWindowViewModel_RegistrationIsBeingExecutedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_ActuatorSignalSimulation_DisplayBacklightRed {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_DisplayBacklightRed", resourceCulture);
            }
        }
        
        public static string T_ActuatorSignalSimulation_DisplayBacklightWhite {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_DisplayBacklightWhite", resourceCulture);
            }
        }
        
        public static string T_ActuatorSignalSimulation_IndicatorLamp {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_IndicatorLamp", resourceCulture);
            }
        }
        
        public static string T_ActuatorSignalSimulation_SimulationModeIsStarted {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_SimulationModeIsStarted", resourceCulture);
            }
        }
        
        public static string T_ActuatorSignalSimulation_SimulationModeIsTerminated {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_SimulationModeIsTerminated", resourceCulture);
            }
        }
        
        public static string T_ActuatorSignalSimulation_WhiteAndRed {
            get {
                return ResourceManager.GetString("T_ActuatorSignalSimulation_WhiteAndRed", resourceCulture);
            }
        }
        
        public static string T_ActuatorStatusUserControl_CommunicationProblemOccured {
            get {
                return ResourceManager.GetString("T_ActuatorStatusUserControl_CommunicationProblemOccured", resourceCulture);
            }
        }
        
        public static string T_AdjustDots {
            get {
                return ResourceManager.GetString("T_AdjustDots", resourceCulture);
            }
        }
        
        public static string T_PlcViewModel_IpAddressEqualCaptionPostfix {
            get {
                return ResourceManager.GetString("T_PlcViewModel_IpAddressEqualCaptionPostfix", resourceCulture);
            }
        }
        
        public static string T_PlcViewModel_IpAddressEqualWarningCaptionPostfix {
            get {
                return ResourceManager.GetString("T_PlcViewModel_IpAddressEqualWarningCaptionPostfix", resourceCulture);
            }
        }
        
        public static string T_PlcViewModel_IpAddressEqualWarningMessageTemplate {
            get {
                return ResourceManager.GetString("T_PlcViewModel_IpAddressEqualWarningMessageTemplate", resourceCulture);
            }
        }
        
        public static string T_PlcViewModel_IpAddressEqualWarningMessageWithoutActuatorTemplate {
            get {
                return ResourceManager.GetString("T_PlcViewModel_IpAddressEqualWarningMessageWithoutActuatorTemplate", resourceCulture);
            }
        }
        
        public static string T_RSTX_GivenDirectoryDoesNotExistError {
            get {
                return ResourceManager.GetString("T_RSTX_GivenDirectoryDoesNotExistError", resourceCulture);
            }
        }
        
        public static string T_RSTX_GivenPathContainsInvalidCharsError {
            get {
                return ResourceManager.GetString("T_RSTX_GivenPathContainsInvalidCharsError", resourceCulture);
            }
        }
        
        public static string T_RSTX_GivenPathIsInvalidError {
            get {
                return ResourceManager.GetString("T_RSTX_GivenPathIsInvalidError", resourceCulture);
            }
        }
        
        public static string T_RSTX_InvalidCharsInFolderNameError {
            get {
                return ResourceManager.GetString("T_RSTX_InvalidCharsInFolderNameError", resourceCulture);
            }
        }
        
        public static string T_RSTX_SaveFolderPathNullOrEmptyError {
            get {
                return ResourceManager.GetString("T_RSTX_SaveFolderPathNullOrEmptyError", resourceCulture);
            }
        }
        
        public static string T_StartFirmwareUpdate_AllFilesAreTransferredTheDeviceMustRestartedManuallyPleaseWait {
            get {
                return ResourceManager.GetString("T_StartFirmwareUpdate_AllFilesAreTransferredTheDeviceMustRestartedManuallyPleaseWait", resourceCulture);
            }
        }
        
        public static string AppFileAlreadyExistsTitle {
            get {
                return ResourceManager.GetString("AppFileAlreadyExistsTitle", resourceCulture);
            }
        }
    }
}
