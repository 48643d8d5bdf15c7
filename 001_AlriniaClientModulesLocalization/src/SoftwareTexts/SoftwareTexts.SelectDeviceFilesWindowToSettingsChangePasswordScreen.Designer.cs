namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts
{
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SoftwareTexts
    {
        /// <summary>
        ///   Looks up a localized string similar to Actuator Configuration.
        /// </summary>
        public static string T_SelectDeviceFilesWindow_ActuatorConfiguration
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceFilesWindow_ActuatorConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics and Histograms.
        /// </summary>
        public static string T_SelectDeviceFilesWindow_CharacteristicsAndHistograms
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceFilesWindow_CharacteristicsAndHistograms", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string T_SelectDeviceFilesWindow_SelectAll
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceFilesWindow_SelectAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data definitions are loaded.
        /// </summary>
        public static string T_SelectDeviceTypeWindowViewModel_DatadefinitionsAreLoaded
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindowViewModel_DatadefinitionsAreLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The selected data definition file could not be loaded..
        /// </summary>
        public static string T_SelectDeviceTypeWindowViewModel_TheSelectedDataDefinitionFileCouldNotBeLoaded
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindowViewModel_TheSelectedDataDefinitionFileCouldNotBeLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create configuration for an offline actuator.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_CreateOfflineActuator
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_CreateOfflineActuator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data definition version.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_Datadefinitionversion
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_Datadefinitionversion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to From data definitions file.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_FromDatadefinitionsFile
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_FromDatadefinitionsFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select actuator and version.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_SelectActuatorAndVersion
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_SelectActuatorAndVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actuator selection.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_SelectActuatorType
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_SelectActuatorType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actuator selection (theoretical for offline actuator).
        /// </summary>
        public static string T_SelectDeviceTypeWindow_SelectActuatorTypeForOfflineActuator
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_SelectActuatorTypeForOfflineActuator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select data definition version.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_SelectDatadefinitionversion
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_SelectDatadefinitionversion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select firmware version.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_SelectFirmwareversion
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_SelectFirmwareversion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection by.
        /// </summary>
        public static string T_SelectDeviceTypeWindow_SelectionBy
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceTypeWindow_SelectionBy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select device type..
        /// </summary>
        public static string T_SelectDeviceType_PleaseSelectDeviceType_660
        {
            get
            {
                return ResourceManager.GetString("T_SelectDeviceType_PleaseSelectDeviceType_660", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Read the configuration first..
        /// </summary>
        public static string T_SelectedDevice_ReadConfigurationFirst
        {
            get
            {
                return ResourceManager.GetString("T_SelectedDevice_ReadConfigurationFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Continue.
        /// </summary>
        public static string T_SelectFactoryNumberForm_Continue_531
        {
            get
            {
                return ResourceManager.GetString("T_SelectFactoryNumberForm_Continue_531", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select serial number and calibration history!.
        /// </summary>
        public static string T_SelectFactoryNumberForm_SelectASerialNumberAndCl_529
        {
            get
            {
                return ResourceManager.GetString("T_SelectFactoryNumberForm_SelectASerialNumberAndCl_529", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select serial number:.
        /// </summary>
        public static string T_SelectFactoryNumberForm_SelectSerialNumber_528
        {
            get
            {
                return ResourceManager.GetString("T_SelectFactoryNumberForm_SelectSerialNumber_528", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The recorded actuator configuration requires a serial number for restoring settings and calibration history.
        /// </summary>
        public static string T_SelectFactoryNumberForm_SerialNumberOfRecordedCo_530
        {
            get
            {
                return ResourceManager.GetString("T_SelectFactoryNumberForm_SerialNumberOfRecordedCo_530", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual.
        /// </summary>
        public static string T_SelectionDialog_Actual_388
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_Actual_388", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string T_SelectionDialog_Details_402
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_Details_402", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Expert selection.
        /// </summary>
        public static string T_SelectionDialog_ExpertSelection_1130
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_ExpertSelection_1130", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manually.
        /// </summary>
        public static string T_SelectionDialog_FirmwareDirectoryManually_394
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_FirmwareDirectoryManually_394", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware pack is not complete..
        /// </summary>
        public static string T_SelectionDialog_FirmwarePackIncomplete_1092
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_FirmwarePackIncomplete_1092", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware update.
        /// </summary>
        public static string T_SelectionDialog_FirmwareUpdate_384
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_FirmwareUpdate_384", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The following files do not exist..
        /// </summary>
        public static string T_SelectionDialog_FollowingFilesAreMissing_1091
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_FollowingFilesAreMissing_1091", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search for firmware files.
        /// </summary>
        public static string T_SelectionDialog_SearchForFirmwareFiles_427
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_SearchForFirmwareFiles_427", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected firmware pack does not contain files for all requested communication modules!.
        /// </summary>
        public static string T_SelectionDialog_SelectedFirmwarePackDoesNotConta_1090
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_SelectedFirmwarePackDoesNotConta_1090", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Target.
        /// </summary>
        public static string T_SelectionDialog_Target_387
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_Target_387", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The selected directory does not contain ALRINIA firmware files..
        /// </summary>
        public static string T_SelectionDialog_TheSelectedDirectoryDoesNotConta_425
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_TheSelectedDirectoryDoesNotConta_425", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Total size.
        /// </summary>
        public static string T_SelectionDialog_TotalSize_389
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_TotalSize_389", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transfer thai characters.
        /// </summary>
        public static string T_SelectionDialog_TransferThaiCharacters_393
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_TransferThaiCharacters_393", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update files.
        /// </summary>
        public static string T_SelectionDialog_UpdateFiles_385
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_UpdateFiles_385", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string T_SelectionDialog_Update_403
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_Update_403", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User directory.
        /// </summary>
        public static string T_SelectionDialog_UserDirectory_395
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_UserDirectory_395", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version information.
        /// </summary>
        public static string T_SelectionDialog_VersionInformation_386
        {
            get
            {
                return ResourceManager.GetString("T_SelectionDialog_VersionInformation_386", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection of test function.
        /// </summary>
        public static string T_SelectionOfTestFunction
        {
            get
            {
                return ResourceManager.GetString("T_SelectionOfTestFunction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select parameter.
        /// </summary>
        public static string T_SelectParametersInBranch
        {
            get
            {
                return ResourceManager.GetString("T_SelectParametersInBranch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select actuator.
        /// </summary>
        public static string T_SelectPhysicalDeviceWindow_SelectActuator
        {
            get
            {
                return ResourceManager.GetString("T_SelectPhysicalDeviceWindow_SelectActuator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send snapshot [Remote Support feature].
        /// </summary>
        public static string T_SendSnapshotToAlriniaService
        {
            get
            {
                return ResourceManager.GetString("T_SendSnapshotToAlriniaService", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create serial number list.
        /// </summary>
        public static string T_SerialNoScreen_CreateSerialNumberList_3713
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_CreateSerialNumberList_3713", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Display History.
        /// </summary>
        public static string T_SerialNoScreen_DisplayHistory_3385
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_DisplayHistory_3385", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Display saved documents.
        /// </summary>
        public static string T_SerialNoScreen_DisplaySavedDocuments_3390
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_DisplaySavedDocuments_3390", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Infocenter.
        /// </summary>
        public static string T_SerialNoScreen_InfoCenter_3382
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_InfoCenter_3382", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manual entry.
        /// </summary>
        public static string T_SerialNoScreen_ManualEntry_3381
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_ManualEntry_3381", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No serial/ order number specified.
        /// </summary>
        public static string T_SerialNoScreen_NoSerialorderNumberSpecified_3389
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_NoSerialorderNumberSpecified_3389", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Number is invalid. Serial or order number format is 5 digits.
        /// </summary>
        public static string T_SerialNoScreen_NumberInvalidSerialOrOrderNumberF_3387
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_NumberInvalidSerialOrOrderNumberF_3387", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order/ serial number.
        /// </summary>
        public static string T_SerialNoScreen_OrderNoSerialNo_3383
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_OrderNoSerialNo_3383", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan barcode.
        /// </summary>
        public static string T_SerialNoScreen_ScanBarcode_3384
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_ScanBarcode_3384", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search for available documents.
        /// </summary>
        public static string T_SerialNoScreen_SearchForAvailableDocuments_3386
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_SearchForAvailableDocuments_3386", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The number was not found.
        /// </summary>
        public static string T_SerialNoScreen_TheNumberWasNotFound_3388
        {
            get
            {
                return ResourceManager.GetString("T_SerialNoScreen_TheNumberWasNotFound_3388", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add associated product.
        /// </summary>
        public static string T_SerialNumberList_AddAssociatedProduct
        {
            get
            {
                return ResourceManager.GetString("T_SerialNumberList_AddAssociatedProduct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Register actuators.
        /// </summary>
        public static string T_SerialNumberPopUpMenu_RegisterActuators
        {
            get
            {
                return ResourceManager.GetString("T_SerialNumberPopUpMenu_RegisterActuators", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial/COM Interface.
        /// </summary>
        public static string T_Serial_COM_Interface
        {
            get
            {
                return ResourceManager.GetString("T_Serial_COM_Interface", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        public static string T_Seriell
        {
            get
            {
                return ResourceManager.GetString("T_Seriell", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Infrared.
        /// </summary>
        public static string T_Infrared
        {
            get
            {
                return ResourceManager.GetString("T_Infrared", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access denied.
        /// </summary>
        public static string T_ServiceErrorAccessDenied
        {
            get
            {
                return ResourceManager.GetString("T_ServiceErrorAccessDenied", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Request declined.
        /// </summary>
        public static string T_ServiceErrorRequestDeclined
        {
            get
            {
                return ResourceManager.GetString("T_ServiceErrorRequestDeclined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A timeout occured.
        /// </summary>
        public static string T_ServiceError_ATimeoutOccured
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_ATimeoutOccured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Checksum error.
        /// </summary>
        public static string T_ServiceError_ChecksumError
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_ChecksumError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Common error.
        /// </summary>
        public static string T_ServiceError_CommonError
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_CommonError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data object not included in definition.
        /// </summary>
        public static string T_ServiceError_DataObjNotIncludedInDefinition
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_DataObjNotIncludedInDefinition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error during reading.
        /// </summary>
        public static string T_ServiceError_ErrorDuringReading
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_ErrorDuringReading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occured while writing..
        /// </summary>
        public static string T_ServiceError_ErrorDuringWriting
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_ErrorDuringWriting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred during FTP transfer..
        /// </summary>
        public static string T_ServiceError_ErrorOccuredDuringFTPTransfer
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_ErrorOccuredDuringFTPTransfer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect function class byte.
        /// </summary>
        public static string T_ServiceError_IncorrectFunctionClassByte
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_IncorrectFunctionClassByte", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect function code byte.
        /// </summary>
        public static string T_ServiceError_IncorrectFunctionCodeByte
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_IncorrectFunctionCodeByte", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loaded definition is different then response definition.
        /// </summary>
        public static string T_ServiceError_LoadedDefinitionDifferent
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_LoadedDefinitionDifferent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No acknowledge received!.
        /// </summary>
        public static string T_ServiceError_NoAcknowledge
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_NoAcknowledge", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No error occured.
        /// </summary>
        public static string T_ServiceError_NoErrorOccured
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_NoErrorOccured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not valid operation was executed.
        /// </summary>
        public static string T_ServiceError_NotValidOperationExecuted
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_NotValidOperationExecuted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Same filename.
        /// </summary>
        public static string T_ServiceError_SameFilename
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_SameFilename", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service interface not supported..
        /// </summary>
        public static string T_ServiceError_ServiceInterfaceNotSupported
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_ServiceInterfaceNotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The request was canceled..
        /// </summary>
        public static string T_ServiceError_TheRequestWasCanceled
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_TheRequestWasCanceled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An unknown error has occurred. Please contact your ALRINIA service agent..
        /// </summary>
        public static string T_ServiceError_UnknownErrorOccured
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_UnknownErrorOccured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown response data.
        /// </summary>
        public static string T_ServiceError_UnknownResponseData
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_UnknownResponseData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong header!.
        /// </summary>
        public static string T_ServiceError_WrongHeader
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_WrongHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong Protobuf data.
        /// </summary>
        public static string T_ServiceError_WrongProtobufData
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_WrongProtobufData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong response length.
        /// </summary>
        public static string T_ServiceError_WrongResponseLength
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_WrongResponseLength", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong result.
        /// </summary>
        public static string T_ServiceError_WrongResult
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_WrongResult", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong selctor switch position.
        /// </summary>
        public static string T_ServiceError_WrongSelctorSwitchPosition
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_WrongSelctorSwitchPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong status.
        /// </summary>
        public static string T_ServiceError_WrongStatus
        {
            get
            {
                return ResourceManager.GetString("T_ServiceError_WrongStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Would you like to take part in the ALRINIA service location for number 7?.
        /// </summary>
        public static string T_ServiceLocationOptOutStartup
        {
            get
            {
                return ResourceManager.GetString("T_ServiceLocationOptOutStartup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add {0} to email as attachment.
        /// </summary>
        public static string T_ServiceRequest_AddFileAsAttachment_4006
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_AddFileAsAttachment_4006", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Affected serial numbers.
        /// </summary>
        public static string T_ServiceRequest_AffectedSerialNumbers
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_AffectedSerialNumbers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An email is now generated for the ALRINIA service including a link to the uploaded document..
        /// </summary>
        public static string T_ServiceRequest_AnEmailIsNowGeneratedForTheALRINIASe_4018
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_AnEmailIsNowGeneratedForTheALRINIASe_4018", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Camera.
        /// </summary>
        public static string T_ServiceRequest_Camera_4009
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_Camera_4009", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel Service Request.
        /// </summary>
        public static string T_ServiceRequest_CancelServiceRequest
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_CancelServiceRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel transmission.
        /// </summary>
        public static string T_ServiceRequest_CancelTransmission
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_CancelTransmission", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Case-ID.
        /// </summary>
        public static string T_ServiceRequest_CaseId
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_CaseId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact information.
        /// </summary>
        public static string T_ServiceRequest_ContactInformation_4010
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ContactInformation_4010", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact person.
        /// </summary>
        public static string T_ServiceRequest_ContactPerson_4017
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ContactPerson_4017", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create email to ALRINIA service.
        /// </summary>
        public static string T_ServiceRequest_CreateEmailToALRINIAService_4012
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_CreateEmailToALRINIAService_4012", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create Service Request.
        /// </summary>
        public static string T_ServiceRequest_CreateServiceRequest
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_CreateServiceRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you really want to cancel the Service Request?.
        /// </summary>
        public static string T_ServiceRequest_DoYouReallyWantToCancelTheServiceRequest
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_DoYouReallyWantToCancelTheServiceRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to select a picture from the directoy? If yes the device will open the filemanager if there is one.
        /// </summary>
        public static string T_ServiceRequest_DoYouWantToSelectAPictureFromTheD_4013
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_DoYouWantToSelectAPictureFromTheD_4013", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error during validation of serial number.
        /// </summary>
        public static string T_ServiceRequest_ErrorDuringValidationOfSerialNumber
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ErrorDuringValidationOfSerialNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error occured while creating service case!.
        /// </summary>
        public static string T_ServiceRequest_ErrorOccuredWhileCreatingServiceCase
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ErrorOccuredWhileCreatingServiceCase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incomplete input.
        /// </summary>
        public static string T_ServiceRequest_IncompleteInput
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_IncompleteInput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The indications cannot be empty!.
        /// </summary>
        public static string T_ServiceRequest_IndicationsIncomplete_4014
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_IndicationsIncomplete_4014", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid file attachments.
        /// </summary>
        public static string T_ServiceRequest_InvalidFileAttachments
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_InvalidFileAttachments", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One or more serial numbers are invalid. They need to follow the format: %SERIALNUMBER%.
        /// </summary>
        public static string T_ServiceRequest_InvalidSerialNumber
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_InvalidSerialNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One or more serial numbers are invalid. They need to follow the format: %SERIALNUMBER%.
        /// </summary>
        public static string T_ServiceRequest_InvalidSerialNumbers
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_InvalidSerialNumbers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One of serial numbers is invalid. It needs to follow the format: %SERIALNUMBER%.
        /// </summary>
        public static string T_ServiceRequest_InvalidSerialNumberSpecified
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_InvalidSerialNumberSpecified", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is validating.
        /// </summary>
        public static string T_ServiceRequest_IsValidating
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_IsValidating", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overview on file attachments.
        /// </summary>
        public static string T_ServiceRequest_OverviewOnFileAttachments_4007
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_OverviewOnFileAttachments_4007", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please correct.
        /// </summary>
        public static string T_ServiceRequest_PleaseCorrect
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_PleaseCorrect", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problem description cannot be empty..
        /// </summary>
        public static string T_ServiceRequest_ProblemDescriptionEmpty
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ProblemDescriptionEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problem description: Must not be empty.
        /// </summary>
        public static string T_ServiceRequest_ProblemDescriptionMustNotBeEmpty_4016
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ProblemDescriptionMustNotBeEmpty_4016", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problem description.
        /// </summary>
        public static string T_ServiceRequest_ProblemDescription_4003
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ProblemDescription_4003", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problem description.
        /// </summary>
        public static string T_ServiceRequest_ProblemDescription_4031
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ProblemDescription_4031", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove this attachment.
        /// </summary>
        public static string T_ServiceRequest_RemoveThisAttachment
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_RemoveThisAttachment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove this serial number.
        /// </summary>
        public static string T_ServiceRequest_RemoveThisSerialNumber
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_RemoveThisSerialNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Required indications.
        /// </summary>
        public static string T_ServiceRequest_RequiredIndications_4004
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_RequiredIndications_4004", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select file from Gallery or APP directory if device has a file-manager enabled..
        /// </summary>
        public static string T_ServiceRequest_SelectFileFromGalleryOrAPPDirecto_4008
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SelectFileFromGalleryOrAPPDirecto_4008", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select file from Gallery or APP directory if device has a file-manager enabled..
        /// </summary>
        public static string T_ServiceRequest_SelectFileFromGallery_4032
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SelectFileFromGallery_4032", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial number cannot be empty..
        /// </summary>
        public static string T_ServiceRequest_SerialNumberEmpty
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SerialNumberEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial number(s) of affected devices.
        /// </summary>
        public static string T_ServiceRequest_SerialNumberOfAffectedDevice_4005
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SerialNumberOfAffectedDevice_4005", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service case is being transferred.
        /// </summary>
        public static string T_ServiceRequest_ServceCaseIsBeingTransferred
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ServceCaseIsBeingTransferred", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service case created.
        /// </summary>
        public static string T_ServiceRequest_ServiceCaseCreated
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ServiceCaseCreated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service case has been successfully created.
        /// </summary>
        public static string T_ServiceRequest_ServiceCaseSuccessfullyCreated
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ServiceCaseSuccessfullyCreated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service request.
        /// </summary>
        public static string T_ServiceRequest_ServiceRequest_4001
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ServiceRequest_4001", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Subject cannot be empty..
        /// </summary>
        public static string T_ServiceRequest_SubjectEmpty
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SubjectEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Subject: Must not be empty.
        /// </summary>
        public static string T_ServiceRequest_SubjectMustNotBeEmpty_4015
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SubjectMustNotBeEmpty_4015", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        public static string T_ServiceRequest_Subject_4002
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_Subject_4002", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Submit Service Request.
        /// </summary>
        public static string T_ServiceRequest_SubmitServiceRequest
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_SubmitServiceRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transfer is being cancelled.
        /// </summary>
        public static string T_ServiceRequest_TransferIsBeingCancelled
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_TransferIsBeingCancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All serial numbers are valid..
        /// </summary>
        public static string T_ServiceRequest_ValidSerialNumber
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ValidSerialNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to View in ALRINIA cloud.
        /// </summary>
        public static string T_ServiceRequest_ViewInAlriniaCloud
        {
            get
            {
                return ResourceManager.GetString("T_ServiceRequest_ViewInAlriniaCloud", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set both End positions relative to current position now.
        /// </summary>
        public static string T_SetBothEndPositionsRelativeToCurrentPositionNow
        {
            get
            {
                return ResourceManager.GetString("T_SetBothEndPositionsRelativeToCurrentPositionNow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date/time couldnt be written!.
        /// </summary>
        public static string T_SetDeviceDateTimeViewModel_TheDateTimeCouldntBeWritten
        {
            get
            {
                return ResourceManager.GetString("T_SetDeviceDateTimeViewModel_TheDateTimeCouldntBeWritten", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date/ time of the control.
        /// </summary>
        public static string T_SetDeviceDateTimeWindow_DateAndTimeOfTheControl
        {
            get
            {
                return ResourceManager.GetString("T_SetDeviceDateTimeWindow_DateAndTimeOfTheControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set date/ time.
        /// </summary>
        public static string T_SetDeviceDateTimeWindow_SetDateAndTime
        {
            get
            {
                return ResourceManager.GetString("T_SetDeviceDateTimeWindow_SetDateAndTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set End position close now.
        /// </summary>
        public static string T_SetEndPositionCloseNow
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositionCloseNow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set End positions close relative to current position now.
        /// </summary>
        public static string T_SetEndPositionCloseRelativeToCurrentPositionNow
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositionCloseRelativeToCurrentPositionNow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set End position open now.
        /// </summary>
        public static string T_SetEndPositionOpenNow
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositionOpenNow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set End positions open relative to current position now.
        /// </summary>
        public static string T_SetEndPositionOpenRelativeToCurrentPositionNow
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositionOpenRelativeToCurrentPositionNow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set end positions.
        /// </summary>
        public static string T_SetEndPositions
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set realized end positions in ADC.
        /// </summary>
        public static string T_SetEndPositionsTooltip
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositionsTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust CLOSE.
        /// </summary>
        public static string T_SetEndPositions_AdjustClose
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_AdjustClose", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust CLOSE and OPEN.
        /// </summary>
        public static string T_SetEndPositions_AdjustCloseAndOpen
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_AdjustCloseAndOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust end position CLOSE.
        /// </summary>
        public static string T_SetEndPositions_AdjustEndPositionClose
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_AdjustEndPositionClose", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust end position OPEN.
        /// </summary>
        public static string T_SetEndPositions_AdjustEndPositionOpen
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_AdjustEndPositionOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust OPEN.
        /// </summary>
        public static string T_SetEndPositions_AdjustOpen
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_AdjustOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust CLOSE and OPEN.
        /// </summary>
        public static string T_SetEndPositions_AdjustOpenAndClose
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_AdjustOpenAndClose", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New CLOSE and/or OPEN relative to actual position.
        /// </summary>
        public static string T_SetEndPositions_NewCloseAndOrNewOpenRelativeToActualPosition
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_NewCloseAndOrNewOpenRelativeToActualPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New CLOSE relative to actual position.
        /// </summary>
        public static string T_SetEndPositions_NewClosePositionRelativeToActualPosition
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_NewClosePositionRelativeToActualPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New OPEN relative to actual position.
        /// </summary>
        public static string T_SetEndPositions_NewOpenPositionRelativeToActualPosition
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_NewOpenPositionRelativeToActualPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select model first..
        /// </summary>
        public static string T_SetEndPositions_PleaseSelectModelFirst
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_PleaseSelectModelFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select model.
        /// </summary>
        public static string T_SetEndPositions_SelectModel
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_SelectModel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Values to date.
        /// </summary>
        public static string T_SetEndPositions_ValuesToDate
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_ValuesToDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Valve stroke.
        /// </summary>
        public static string T_SetEndPositions_ValveStroke
        {
            get
            {
                return ResourceManager.GetString("T_SetEndPositions_ValveStroke", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password.
        /// </summary>
        public static string T_SettingsChangePasswordScreen_ChangePassword_3457
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_ChangePassword_3457", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change password.
        /// </summary>
        public static string T_SettingsChangePasswordScreen_ChangePassword_3462
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_ChangePassword_3462", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Logged in as.
        /// </summary>
        public static string T_SettingsChangePasswordScreen_LoggedInAs_3458
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_LoggedInAs_3458", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New password.
        /// </summary>
        public static string T_SettingsChangePasswordScreen_NewPassword_3460
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_NewPassword_3460", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not logged in..
        /// </summary>
        public static string T_SettingsChangePasswordScreen_NotLoggedIn_3456
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_NotLoggedIn_3456", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Old password.
        /// </summary>
        public static string T_SettingsChangePasswordScreen_OldPassword_3459
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_OldPassword_3459", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password changed!.
        /// </summary>
        public static string T_SettingsChangePasswordScreen_PasswordChanged_3463
        {
            get
            {
                return ResourceManager.GetString("T_SettingsChangePasswordScreen_PasswordChanged_3463", resourceCulture);
            }
        }
    }
}
