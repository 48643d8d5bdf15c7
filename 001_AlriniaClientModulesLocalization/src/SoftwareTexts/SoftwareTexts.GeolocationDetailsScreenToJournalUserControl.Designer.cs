namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Nachschlagen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // automatisch generiert (über ein Tool wie ResGen bzwrVisual Studio).
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class SoftwareTexts {
        
        public static string T_GeolocationDetailsScreen_SelectSerialNumber_3574 {
            get {
                return ResourceManager.GetString("T_GeolocationDetailsScreen_SelectSerialNumber_3574", resourceCulture);
            }
        }
        
        public static string T_GeoLocationScreen_DeviceList_3571 {
            get {
                return ResourceManager.GetString("T_GeoLocationScreen_DeviceList_3571", resourceCulture);
            }
        }
        
        public static string T_GeoLocationScreen_Latitude_3411 {
            get {
                return ResourceManager.GetString("T_GeoLocationScreen_Latitude_3411", resourceCulture);
            }
        }
        
        public static string T_GeoLocationScreen_LocationsNumber_3409 {
            get {
                return ResourceManager.GetString("T_GeoLocationScreen_LocationsNumber_3409", resourceCulture);
            }
        }
        
        public static string T_GeoLocationScreen_Location_3408 {
            get {
                return ResourceManager.GetString("T_GeoLocationScreen_Location_3408", resourceCulture);
            }
        }
        
        public static string T_GeoLocationScreen_Longitude_3412 {
            get {
                return ResourceManager.GetString("T_GeoLocationScreen_Longitude_3412", resourceCulture);
            }
        }
        
        public static string T_GeoLocationScreen_TheSpecifiedCoordinatesPositio_3410 {
            get {
                return ResourceManager.GetString("T_GeoLocationScreen_TheSpecifiedCoordinatesPositio_3410", resourceCulture);
            }
        }
        
        public static string T_GivenMailAddressIsInvalid {
            get {
                return ResourceManager.GetString("T_GivenMailAddressIsInvalid", resourceCulture);
            }
        }
        
        public static string T_GivenPasswordDoesNotMatchTheCriteria {
            get {
                return ResourceManager.GetString("T_GivenPasswordDoesNotMatchTheCriteria", resourceCulture);
            }
        }
        
        public static string T_GlobalSimulationAlreadyActive {
            get {
                return ResourceManager.GetString("T_GlobalSimulationAlreadyActive", resourceCulture);
            }
        }
        
        public static string T_Global_ATimeoutHasOccurredTheRequestWasNotAnswer_3508 {
            get {
                return ResourceManager.GetString("T_Global_ATimeoutHasOccurredTheRequestWasNotAnswer_3508", resourceCulture);
            }
        }
        
        public static string T_Global_Back_3495 {
            get {
                return ResourceManager.GetString("T_Global_Back_3495", resourceCulture);
            }
        }
        
        public static string T_Global_Cancel_3493 {
            get {
                return ResourceManager.GetString("T_Global_Cancel_3493", resourceCulture);
            }
        }
        
        public static string T_Global_Close_3492 {
            get {
                return ResourceManager.GetString("T_Global_Close_3492", resourceCulture);
            }
        }
        
        public static string T_Global_Copy_3842 {
            get {
                return ResourceManager.GetString("T_Global_Copy_3842", resourceCulture);
            }
        }
        
        public static string T_Global_Delete_3832 {
            get {
                return ResourceManager.GetString("T_Global_Delete_3832", resourceCulture);
            }
        }
        
        public static string T_Global_DoYouReallyWishToDeleteMarkedObjects_3833 {
            get {
                return ResourceManager.GetString("T_Global_DoYouReallyWishToDeleteMarkedObjects_3833", resourceCulture);
            }
        }
        
        public static string T_Global_Email_3498 {
            get {
                return ResourceManager.GetString("T_Global_Email_3498", resourceCulture);
            }
        }
        
        public static string T_Global_ErrorDescription_3491 {
            get {
                return ResourceManager.GetString("T_Global_ErrorDescription_3491", resourceCulture);
            }
        }
        
        public static string T_Global_Error_3490 {
            get {
                return ResourceManager.GetString("T_Global_Error_3490", resourceCulture);
            }
        }
        
        public static string T_Global_FileImported_3727 {
            get {
                return ResourceManager.GetString("T_Global_FileImported_3727", resourceCulture);
            }
        }
        
        public static string T_Global_FileNameContainsInvalidCharacters_3829 {
            get {
                return ResourceManager.GetString("T_Global_FileNameContainsInvalidCharacters_3829", resourceCulture);
            }
        }
        
        public static string T_Global_FileName_3830 {
            get {
                return ResourceManager.GetString("T_Global_FileName_3830", resourceCulture);
            }
        }
        
        public static string T_Global_FolderName_3831 {
            get {
                return ResourceManager.GetString("T_Global_FolderName_3831", resourceCulture);
            }
        }
        
        public static string T_Global_InvalidNumber_3504 {
            get {
                return ResourceManager.GetString("T_Global_InvalidNumber_3504", resourceCulture);
            }
        }
        
        public static string T_Global_LocationServiceWasDeactivatedForOverallFu_3844 {
            get {
                return ResourceManager.GetString("T_Global_LocationServiceWasDeactivatedForOverallFu_3844", resourceCulture);
            }
        }
        
        public static string T_Global_LocationService_3843 {
            get {
                return ResourceManager.GetString("T_Global_LocationService_3843", resourceCulture);
            }
        }
        
        public static string T_Global_NewFolder_3834 {
            get {
                return ResourceManager.GetString("T_Global_NewFolder_3834", resourceCulture);
            }
        }
        
        public static string T_Global_No3DPDFReaderInstalledNEWLINEYouMustInsta_3726 {
            get {
                return ResourceManager.GetString("T_Global_No3DPDFReaderInstalledNEWLINEYouMustInsta_3726", resourceCulture);
            }
        }
        
        public static string T_Global_NoAppCouldBeLocatedToOpenTheSelectedFileF_3729 {
            get {
                return ResourceManager.GetString("T_Global_NoAppCouldBeLocatedToOpenTheSelectedFileF_3729", resourceCulture);
            }
        }
        
        public static string T_Global_NoFileNameWasIndicated_3779 {
            get {
                return ResourceManager.GetString("T_Global_NoFileNameWasIndicated_3779", resourceCulture);
            }
        }
        
        public static string T_Global_NoFolderNameIndicated_3826 {
            get {
                return ResourceManager.GetString("T_Global_NoFolderNameIndicated_3826", resourceCulture);
            }
        }
        
        public static string T_Global_Note_3841 {
            get {
                return ResourceManager.GetString("T_Global_Note_3841", resourceCulture);
            }
        }
        
        public static string T_Global_No_3725 {
            get {
                return ResourceManager.GetString("T_Global_No_3725", resourceCulture);
            }
        }
        
        public static string T_Global_Of_3496 {
            get {
                return ResourceManager.GetString("T_Global_Of_3496", resourceCulture);
            }
        }
        
        public static string T_Global_OK_3489 {
            get {
                return ResourceManager.GetString("T_Global_OK_3489", resourceCulture);
            }
        }
        
        public static string T_Global_OperationInstructions_3507 {
            get {
                return ResourceManager.GetString("T_Global_OperationInstructions_3507", resourceCulture);
            }
        }
        
        public static string T_Global_OrderNo_3503 {
            get {
                return ResourceManager.GetString("T_Global_OrderNo_3503", resourceCulture);
            }
        }
        
        public static string T_Global_OrderNumber_3501 {
            get {
                return ResourceManager.GetString("T_Global_OrderNumber_3501", resourceCulture);
            }
        }
        
        public static string T_Global_OrderNumber_3502 {
            get {
                return ResourceManager.GetString("T_Global_OrderNumber_3502", resourceCulture);
            }
        }
        
        public static string T_Global_PleaseWait_3505 {
            get {
                return ResourceManager.GetString("T_Global_PleaseWait_3505", resourceCulture);
            }
        }
        
        public static string T_Global_Print_3497 {
            get {
                return ResourceManager.GetString("T_Global_Print_3497", resourceCulture);
            }
        }
        
        public static string T_Global_RenameFile_3827 {
            get {
                return ResourceManager.GetString("T_Global_RenameFile_3827", resourceCulture);
            }
        }
        
        public static string T_Global_RenameFolder_3828 {
            get {
                return ResourceManager.GetString("T_Global_RenameFolder_3828", resourceCulture);
            }
        }
        
        public static string T_Global_Save_3494 {
            get {
                return ResourceManager.GetString("T_Global_Save_3494", resourceCulture);
            }
        }
        
        public static string T_Global_SerialNumbers_3506 {
            get {
                return ResourceManager.GetString("T_Global_SerialNumbers_3506", resourceCulture);
            }
        }
        
        public static string T_Global_SerialNumber_3500 {
            get {
                return ResourceManager.GetString("T_Global_SerialNumber_3500", resourceCulture);
            }
        }
        
        public static string T_Global_SerialNumber_3919 {
            get {
                return ResourceManager.GetString("T_Global_SerialNumber_3919", resourceCulture);
            }
        }
        
        public static string T_Global_TheFileFileWasImportedToTheInboxDirectory_3728 {
            get {
                return ResourceManager.GetString("T_Global_TheFileFileWasImportedToTheInboxDirectory_3728", resourceCulture);
            }
        }
        
        public static string T_Global_Warning_3914 {
            get {
                return ResourceManager.GetString("T_Global_Warning_3914", resourceCulture);
            }
        }
        
        public static string T_Global_Yes_3724 {
            get {
                return ResourceManager.GetString("T_Global_Yes_3724", resourceCulture);
            }
        }
        
        public static string T_Grid_Index_1017 {
            get {
                return ResourceManager.GetString("T_Grid_Index_1017", resourceCulture);
            }
        }
        
        public static string T_Grid_Readonly_1018 {
            get {
                return ResourceManager.GetString("T_Grid_Readonly_1018", resourceCulture);
            }
        }
        
        public static string T_HartMainViewModel_ConnectionEstablishedWith {
            get {
                return ResourceManager.GetString("T_HartMainViewModel_ConnectionEstablishedWith", resourceCulture);
            }
        }
        
        public static string T_HartMainViewModel_NoConnectionEstablished {
            get {
                return ResourceManager.GetString("T_HartMainViewModel_NoConnectionEstablished", resourceCulture);
            }
        }
        
        public static string T_HART_Action_4458 {
            get {
                return ResourceManager.GetString("T_HART_Action_4458", resourceCulture);
            }
        }
        
        public static string T_HART_Connection_4487 {
            get {
                return ResourceManager.GetString("T_HART_Connection_4487", resourceCulture);
            }
        }
        
        public static string T_HART_CyclicReading_4490 {
            get {
                return ResourceManager.GetString("T_HART_CyclicReading_4490", resourceCulture);
            }
        }
        
        public static string T_HART_Cyclic_4489 {
            get {
                return ResourceManager.GetString("T_HART_Cyclic_4489", resourceCulture);
            }
        }
        
        public static string T_HART_DataObjects_4462 {
            get {
                return ResourceManager.GetString("T_HART_DataObjects_4462", resourceCulture);
            }
        }
        
        public static string T_HART_DeviceID_4466 {
            get {
                return ResourceManager.GetString("T_HART_DeviceID_4466", resourceCulture);
            }
        }
        
        public static string T_HART_DeviceStatus_4464 {
            get {
                return ResourceManager.GetString("T_HART_DeviceStatus_4464", resourceCulture);
            }
        }
        
        public static string T_HART_DeviceVariables_4465 {
            get {
                return ResourceManager.GetString("T_HART_DeviceVariables_4465", resourceCulture);
            }
        }
        
        public static string T_HART_Device_4463 {
            get {
                return ResourceManager.GetString("T_HART_Device_4463", resourceCulture);
            }
        }
        
        public static string T_HART_Disconnected_4467 {
            get {
                return ResourceManager.GetString("T_HART_Disconnected_4467", resourceCulture);
            }
        }
        
        public static string T_HART_Disconnect_4486 {
            get {
                return ResourceManager.GetString("T_HART_Disconnect_4486", resourceCulture);
            }
        }
        
        public static string T_HART_Files_4461 {
            get {
                return ResourceManager.GetString("T_HART_Files_4461", resourceCulture);
            }
        }
        
        public static string T_HART_HARTCommands_4469 {
            get {
                return ResourceManager.GetString("T_HART_HARTCommands_4469", resourceCulture);
            }
        }
        
        public static string T_HART_HARTDeviceStatus_4468 {
            get {
                return ResourceManager.GetString("T_HART_HARTDeviceStatus_4468", resourceCulture);
            }
        }
        
        public static string T_HART_HARTMonitor_4493 {
            get {
                return ResourceManager.GetString("T_HART_HARTMonitor_4493", resourceCulture);
            }
        }
        
        public static string T_HART_MarkingsactuatorControls_4472 {
            get {
                return ResourceManager.GetString("T_HART_MarkingsactuatorControls_4472", resourceCulture);
            }
        }
        
        public static string T_HART_Markingsactuator_4471 {
            get {
                return ResourceManager.GetString("T_HART_Markingsactuator_4471", resourceCulture);
            }
        }
        
        public static string T_HART_Markings_4473 {
            get {
                return ResourceManager.GetString("T_HART_Markings_4473", resourceCulture);
            }
        }
        
        public static string T_HART_MeasurementValues_4477 {
            get {
                return ResourceManager.GetString("T_HART_MeasurementValues_4477", resourceCulture);
            }
        }
        
        public static string T_HART_MeasuringPoint_4476 {
            get {
                return ResourceManager.GetString("T_HART_MeasuringPoint_4476", resourceCulture);
            }
        }
        
        public static string T_HART_None_4470 {
            get {
                return ResourceManager.GetString("T_HART_None_4470", resourceCulture);
            }
        }
        
        public static string T_HART_NotUsed_4491 {
            get {
                return ResourceManager.GetString("T_HART_NotUsed_4491", resourceCulture);
            }
        }
        
        public static string T_HART_ParametersprocessData_4478 {
            get {
                return ResourceManager.GetString("T_HART_ParametersprocessData_4478", resourceCulture);
            }
        }
        
        public static string T_HART_Parameters_4479 {
            get {
                return ResourceManager.GetString("T_HART_Parameters_4479", resourceCulture);
            }
        }
        
        public static string T_HART_ProcessDataIN_4481 {
            get {
                return ResourceManager.GetString("T_HART_ProcessDataIN_4481", resourceCulture);
            }
        }
        
        public static string T_HART_ProcessDataOUT_4482 {
            get {
                return ResourceManager.GetString("T_HART_ProcessDataOUT_4482", resourceCulture);
            }
        }
        
        public static string T_HART_ProcessData_4483 {
            get {
                return ResourceManager.GetString("T_HART_ProcessData_4483", resourceCulture);
            }
        }
        
        public static string T_HART_ProcessRepresentation_4480 {
            get {
                return ResourceManager.GetString("T_HART_ProcessRepresentation_4480", resourceCulture);
            }
        }
        
        public static string T_HART_ReturnCode_4484 {
            get {
                return ResourceManager.GetString("T_HART_ReturnCode_4484", resourceCulture);
            }
        }
        
        public static string T_HART_StartReading_4474 {
            get {
                return ResourceManager.GetString("T_HART_StartReading_4474", resourceCulture);
            }
        }
        
        public static string T_HART_StartUpdate_4459 {
            get {
                return ResourceManager.GetString("T_HART_StartUpdate_4459", resourceCulture);
            }
        }
        
        public static string T_HART_StopReading_4475 {
            get {
                return ResourceManager.GetString("T_HART_StopReading_4475", resourceCulture);
            }
        }
        
        public static string T_HART_StopUpdate_4460 {
            get {
                return ResourceManager.GetString("T_HART_StopUpdate_4460", resourceCulture);
            }
        }
        
        public static string T_HART_Transfer_4485 {
            get {
                return ResourceManager.GetString("T_HART_Transfer_4485", resourceCulture);
            }
        }
        
        public static string T_HART_UniversalHARTFiles_4488 {
            get {
                return ResourceManager.GetString("T_HART_UniversalHARTFiles_4488", resourceCulture);
            }
        }
        
        public static string T_HCIVersion {
            get {
                return ResourceManager.GetString("T_HCIVersion", resourceCulture);
            }
        }
        
        public static string T_Heading_AUMACDTPocketPC_477 {
            get {
                return ResourceManager.GetString("T_Heading_AUMACDTPocketPC_477", resourceCulture);
            }
        }
        
        public static string T_Help {
            get {
                return ResourceManager.GetString("T_Help", resourceCulture);
            }
        }
        
        public static string T_Help_AboutCDTPocketPC_502 {
            get {
                return ResourceManager.GetString("T_Help_AboutCDTPocketPC_502", resourceCulture);
            }
        }
        
        public static string T_Help_AboutDataRecDiff_715 {
            get {
                return ResourceManager.GetString("T_Help_AboutDataRecDiff_715", resourceCulture);
            }
        }
        
        public static string T_Help_BothZoomAndSelectedAreaCanBeResetToAutomati_859 {
            get {
                return ResourceManager.GetString("T_Help_BothZoomAndSelectedAreaCanBeResetToAutomati_859", resourceCulture);
            }
        }
        
        public static string T_Help_EnlargeSelectedAreaHoldDownCtrlKeyAndLeftMo_857 {
            get {
                return ResourceManager.GetString("T_Help_EnlargeSelectedAreaHoldDownCtrlKeyAndLeftMo_857", resourceCulture);
            }
        }
        
        public static string T_Help_OperationInstructionsForCharts_842 {
            get {
                return ResourceManager.GetString("T_Help_OperationInstructionsForCharts_842", resourceCulture);
            }
        }
        
        public static string T_Help_RightclickIntoTheChartToOpenTheChartContext_848 {
            get {
                return ResourceManager.GetString("T_Help_RightclickIntoTheChartToOpenTheChartContext_848", resourceCulture);
            }
        }
        
        public static string T_Help_SetMarkerOnXaxisHoldDownShiftButtonAndClick_951 {
            get {
                return ResourceManager.GetString("T_Help_SetMarkerOnXaxisHoldDownShiftButtonAndClick_951", resourceCulture);
            }
        }
        
        public static string T_Help_ShiftSelectedAreaHoldDownLeftMouseButton_856 {
            get {
                return ResourceManager.GetString("T_Help_ShiftSelectedAreaHoldDownLeftMouseButton_856", resourceCulture);
            }
        }
        
        public static string T_Help_TooltipsOfTheDataPointsMayBeShiftedUsingDra_847 {
            get {
                return ResourceManager.GetString("T_Help_TooltipsOfTheDataPointsMayBeShiftedUsingDra_847", resourceCulture);
            }
        }
        
        public static string T_Help_WhileTheMouseIsOnTheChartUseMouseWheelToZoo_846 {
            get {
                return ResourceManager.GetString("T_Help_WhileTheMouseIsOnTheChartUseMouseWheelToZoo_846", resourceCulture);
            }
        }
        
        public static string T_HhMmView_Hours {
            get {
                return ResourceManager.GetString("T_HhMmView_Hours", resourceCulture);
            }
        }
        
        public static string T_HhMmView_Minutes {
            get {
                return ResourceManager.GetString("T_HhMmView_Minutes", resourceCulture);
            }
        }
        
        public static string T_HideTableWithSettings {
            get {
                return ResourceManager.GetString("T_HideTableWithSettings", resourceCulture);
            }
        }
        
        public static string T_HighByte {
            get {
                return ResourceManager.GetString("T_HighByte", resourceCulture);
            }
        }
        
        public static string T_HomePage_Overview_Subtitle {
            get {
                return ResourceManager.GetString("T_HomePage_Overview_Subtitle", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_CustomerNo_3304 {
            get {
                return ResourceManager.GetString("T_HomeScreen_CustomerNo_3304", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_DevicespecificInformationAboutYourAUM_3298 {
            get {
                return ResourceManager.GetString("T_HomeScreen_DevicespecificInformationAboutYourAUM_3298", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_EnterOrderNumberSerialNumberManually_3301 {
            get {
                return ResourceManager.GetString("T_HomeScreen_EnterOrderNumberSerialNumberManually_3301", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_Home_3297 {
            get {
                return ResourceManager.GetString("T_HomeScreen_Home_3297", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_Login_3302 {
            get {
                return ResourceManager.GetString("T_HomeScreen_Login_3302", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_Logout_3303 {
            get {
                return ResourceManager.GetString("T_HomeScreen_Logout_3303", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_ScanCodeOnNamePlate_3299 {
            get {
                return ResourceManager.GetString("T_HomeScreen_ScanCodeOnNamePlate_3299", resourceCulture);
            }
        }
        
        public static string T_HomeScreen_ScanCode_3300 {
            get {
                return ResourceManager.GetString("T_HomeScreen_ScanCode_3300", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_DataIsBeingRead_516 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_DataIsBeingRead_516", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_DataRecordToBeLoadedDoesNotContainVa_1142 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_DataRecordToBeLoadedDoesNotContainVa_1142", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_Location_513 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_Location_513", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_OrderIndicatedDoesNotIncludeSuitable_1141 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_OrderIndicatedDoesNotIncludeSuitable_1141", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_OrderNumberNotFound_757 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_OrderNumberNotFound_757", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_OrderNumber_510 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_OrderNumber_510", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_OrderOrSerialNumber_509 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_OrderOrSerialNumber_509", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_OrderspecificParameterRecord_762 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_OrderspecificParameterRecord_762", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_ParametersWereRead_520 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_ParametersWereRead_520", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_PASDataRecord_763 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_PASDataRecord_763", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_PleaseEnterSerialOrOrderNumber_764 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_PleaseEnterSerialOrOrderNumber_764", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_PleaseSelectADataRecordAndThenClickC_765 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_PleaseSelectADataRecordAndThenClickC_765", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_ReadingParametersFromIFAXOrPAS_508 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_ReadingParametersFromIFAXOrPAS_508", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_Reading_523 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_Reading_523", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_Ready_515 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_Ready_515", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_Reason_522 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_Reason_522", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_RequestedDataCouldNotBeRead_521 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_RequestedDataCouldNotBeRead_521", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_SerialNumber_511 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_SerialNumber_511", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_ServerSettings_512 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_ServerSettings_512", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_Source_514 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_Source_514", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_TheNumberEnteredIsInvalid_517 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_TheNumberEnteredIsInvalid_517", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_TheParameterListDoesNotContainAnyEle_519 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_TheParameterListDoesNotContainAnyEle_519", resourceCulture);
            }
        }
        
        public static string T_IfaxPasForm_Warning_1143 {
            get {
                return ResourceManager.GetString("T_IfaxPasForm_Warning_1143", resourceCulture);
            }
        }
        
        public static string T_ImaticExplorerTermsOfUseAndPrivacyPolicyMustBeAccepted {
            get {
                return ResourceManager.GetString("T_ImaticExplorerTermsOfUseAndPrivacyPolicyMustBeAccepted", resourceCulture);
            }
        }
        
        public static string T_ImportExport_ExportProcessDataMonitorFile_900 {
            get {
                return ResourceManager.GetString("T_ImportExport_ExportProcessDataMonitorFile_900", resourceCulture);
            }
        }
        
        public static string T_ImportExport_ImportProcessDataMonitorFile_903 {
            get {
                return ResourceManager.GetString("T_ImportExport_ImportProcessDataMonitorFile_903", resourceCulture);
            }
        }
        
        public static string T_Imprint {
            get {
                return ResourceManager.GetString("T_Imprint", resourceCulture);
            }
        }
        
        public static string T_Increments {
            get {
                return ResourceManager.GetString("T_Increments", resourceCulture);
            }
        }
        
        public static string T_InfoFromScript {
            get {
                return ResourceManager.GetString("T_InfoFromScript", resourceCulture);
            }
        }
        
        public static string T_Information {
            get {
                return ResourceManager.GetString("T_Information", resourceCulture);
            }
        }
        
        public static string T_Info_AttentionThisProcessOverwritesCurrentConfig_632 {
            get {
                return ResourceManager.GetString("T_Info_AttentionThisProcessOverwritesCurrentConfig_632", resourceCulture);
            }
        }
        
        public static string T_Info_CurrentlyThereAreNoUpdatesAvailable_365 {
            get {
                return ResourceManager.GetString("T_Info_CurrentlyThereAreNoUpdatesAvailable_365", resourceCulture);
            }
        }
        
        public static string T_Info_DisplayWarning_637 {
            get {
                return ResourceManager.GetString("T_Info_DisplayWarning_637", resourceCulture);
            }
        }
        
        public static string T_Info_DoNotDisplayThisDialog_634 {
            get {
                return ResourceManager.GetString("T_Info_DoNotDisplayThisDialog_634", resourceCulture);
            }
        }
        
        public static string T_Info_DoYouWantToContinue_635 {
            get {
                return ResourceManager.GetString("T_Info_DoYouWantToContinue_635", resourceCulture);
            }
        }
        
        public static string T_Info_Information_364 {
            get {
                return ResourceManager.GetString("T_Info_Information_364", resourceCulture);
            }
        }
        
        public static string T_Info_NET461OrHigher_4329 {
            get {
                return ResourceManager.GetString("T_Info_NET461OrHigher_4329", resourceCulture);
            }
        }
        
        public static string T_Info_SystemRequirements_4327 {
            get {
                return ResourceManager.GetString("T_Info_SystemRequirements_4327", resourceCulture);
            }
        }
        
        public static string T_Info_TheSystemRequirementsForTheCDTParameterizat_4326 {
            get {
                return ResourceManager.GetString("T_Info_TheSystemRequirementsForTheCDTParameterizat_4326", resourceCulture);
            }
        }
        
        public static string T_Info_UpdateNotPossible_4325 {
            get {
                return ResourceManager.GetString("T_Info_UpdateNotPossible_4325", resourceCulture);
            }
        }
        
        public static string T_Info_WhenTryingToWriteAllParameters_636 {
            get {
                return ResourceManager.GetString("T_Info_WhenTryingToWriteAllParameters_636", resourceCulture);
            }
        }
        
        public static string T_Info_Windows7OrHigher_4328 {
            get {
                return ResourceManager.GetString("T_Info_Windows7OrHigher_4328", resourceCulture);
            }
        }
        
        public static string T_InsufficientUserLevel {
            get {
                return ResourceManager.GetString("T_InsufficientUserLevel", resourceCulture);
            }
        }
        
        public static string T_IOPortInfoDigitalViewModel_VALUECouldNotParsed {
            get {
                return ResourceManager.GetString("T_IOPortInfoDigitalViewModel_VALUECouldNotParsed", resourceCulture);
            }
        }
        
        public static string T_IsBeingUpdated_Bytes_360 {
            get {
                return ResourceManager.GetString("T_IsBeingUpdated_Bytes_360", resourceCulture);
            }
        }
        
        public static string T_IsBeingUpdated_Cancel_361 {
            get {
                return ResourceManager.GetString("T_IsBeingUpdated_Cancel_361", resourceCulture);
            }
        }
        
        public static string T_IsBeingUpdated_CDTIsBeingUpdated_358 {
            get {
                return ResourceManager.GetString("T_IsBeingUpdated_CDTIsBeingUpdated_358", resourceCulture);
            }
        }
        
        public static string T_IsBeingUpdated_Of_371 {
            get {
                return ResourceManager.GetString("T_IsBeingUpdated_Of_371", resourceCulture);
            }
        }
        
        public static string T_IsBeingUpdated_ThisMayTakeAFewMomentsYouMayConti_359 {
            get {
                return ResourceManager.GetString("T_IsBeingUpdated_ThisMayTakeAFewMomentsYouMayConti_359", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_ClearJournal {
            get {
                return ResourceManager.GetString("T_JournalUserControl_ClearJournal", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_FocusAlwayLatestEntry {
            get {
                return ResourceManager.GetString("T_JournalUserControl_FocusAlwayLatestEntry", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_HideErrors {
            get {
                return ResourceManager.GetString("T_JournalUserControl_HideErrors", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_HideInfos {
            get {
                return ResourceManager.GetString("T_JournalUserControl_HideInfos", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_HideWarnings {
            get {
                return ResourceManager.GetString("T_JournalUserControl_HideWarnings", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_Infos {
            get {
                return ResourceManager.GetString("T_JournalUserControl_Infos", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_Message {
            get {
                return ResourceManager.GetString("T_JournalUserControl_Message", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_ShowErrors {
            get {
                return ResourceManager.GetString("T_JournalUserControl_ShowErrors", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_ShowInfos {
            get {
                return ResourceManager.GetString("T_JournalUserControl_ShowInfos", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_ShowWarnings {
            get {
                return ResourceManager.GetString("T_JournalUserControl_ShowWarnings", resourceCulture);
            }
        }
        
        public static string T_JournalUserControl_Timestamp {
            get {
                return ResourceManager.GetString("T_JournalUserControl_Timestamp", resourceCulture);
            }
        }
    }
}
