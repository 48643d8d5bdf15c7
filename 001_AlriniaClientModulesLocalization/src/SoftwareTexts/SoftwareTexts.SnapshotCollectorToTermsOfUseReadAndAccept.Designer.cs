namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SoftwareTexts {

        /// <summary>
        ///   Looks up a localized string similar to Currently connected devices:.
        /// </summary>
        public static string T_SnapshotCollector_NumberOfCurrentlyConnectedDevices {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_NumberOfCurrentlyConnectedDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string T_SnapshotCollector_OpenFolderInFileExplorer {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_OpenFolderInFileExplorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performance settings.
        /// </summary>
        public static string T_SnapshotCollector_PerformanceSettings {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_PerformanceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plant name.
        /// </summary>
        public static string T_SnapshotCollector_PlantName {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_PlantName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick selection.
        /// </summary>
        public static string T_SnapshotCollector_QuickSelection {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_QuickSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recommended number of download attempts:.
        /// </summary>
        public static string T_SnapshotCollector_RecommendedNumberOfDownloadAttempts {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_RecommendedNumberOfDownloadAttempts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recommended number of parallel downloads:.
        /// </summary>
        public static string T_SnapshotCollector_RecommendedNumberOfMaxParallelDownloads {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_RecommendedNumberOfMaxParallelDownloads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RSSI.
        /// </summary>
        public static string T_SnapshotCollector_RSSI {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_RSSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string T_SnapshotCollector_Search {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the base path:.
        /// </summary>
        public static string T_SnapshotCollector_SelectBasePath {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_SelectBasePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot of {1} is beeing downloaded from {0}.
        /// </summary>
        public static string T_SnapshotCollector_SnapshotIsBeeingDownloadedFromAddress {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_SnapshotIsBeeingDownloadedFromAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot of {1} successfully downloaded from {0}.
        /// </summary>
        public static string T_SnapshotCollector_SnapshotSuccessfullyDownloadedFromAddress {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_SnapshotSuccessfullyDownloadedFromAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage location of downloaded snapshots:.
        /// </summary>
        public static string T_SnapshotCollector_StorageLocation {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_StorageLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading..
        /// </summary>
        public static string T_SnapshotCollector_Uploading {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_Uploading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload status.
        /// </summary>
        public static string T_SnapshotCollector_UploadStatus {
            get {
                return ResourceManager.GetString("T_SnapshotCollector_UploadStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convert Files.
        /// </summary>
        public static string T_SnapshotErstellen_ConvertFiles_4206 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_ConvertFiles_4206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converting snapshot files.
        /// </summary>
        public static string T_SnapshotErstellen_ConvertSnapshotFiles_4210 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_ConvertSnapshotFiles_4210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create snapshot.
        /// </summary>
        public static string T_SnapshotErstellen_CreateShnapshot_1168 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_CreateShnapshot_1168", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File converted.
        /// </summary>
        public static string T_SnapshotErstellen_FileConverted_4208 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_FileConverted_4208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files converted.
        /// </summary>
        public static string T_SnapshotErstellen_FilesConverted_4209 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_FilesConverted_4209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait while the snapshot file is being created. Do not unplug the device..
        /// </summary>
        public static string T_SnapshotErstellen_PleaseWaitWhileShnapshotFileIs_1170 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_PleaseWaitWhileShnapshotFileIs_1170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait while the snapshot file is being e-mailed. Do not unplug the device..
        /// </summary>
        public static string T_SnapshotErstellen_PleaseWaitWhileSnapshotFileIsB_1191 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_PleaseWaitWhileSnapshotFileIsB_1191", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read characteristic.
        /// </summary>
        public static string T_SnapshotErstellen_ReadCharacteristic_1173 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_ReadCharacteristic_1173", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read out event protocol.
        /// </summary>
        public static string T_SnapshotErstellen_ReadEventReport_1172 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_ReadEventReport_1172", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read all parameter and process data.
        /// </summary>
        public static string T_SnapshotErstellen_ReadParameterAndProcessData_1171 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_ReadParameterAndProcessData_1171", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select one or several snapshot files.
        /// </summary>
        public static string T_SnapshotErstellen_SelectOneOrSeveralSnapshotFile_4207 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_SelectOneOrSeveralSnapshotFile_4207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select which data is to be read from controls as part of the diagnosis.
        /// </summary>
        public static string T_SnapshotErstellen_SelectWhichDataIsToBeReadFromC_1169 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_SelectWhichDataIsToBeReadFromC_1169", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Already {0} Snapshots send via email.
        /// </summary>
        public static string T_SnapshotErstellen_SnapshotsSentViaEmail_1192 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_SnapshotsSentViaEmail_1192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total progress.
        /// </summary>
        public static string T_SnapshotErstellen_TotalProgress_1199 {
            get {
                return ResourceManager.GetString("T_SnapshotErstellen_TotalProgress_1199", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If a snapshot file contains process data which is beyond the scope of the current data definition records and major frame, the “Extract and load snapshot” function cannot be executed. In this case, please create appropriate data definition records and major frames.  Resource-ID 1201.
        /// </summary>
        public static string T_SnapshotFfnen_ASnapshotFileContainsProcessDataWh_1197 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_ASnapshotFileContainsProcessDataWh_1197", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Attention! Connection to the controls is established. The data will be overwritten!&quot;.
        /// </summary>
        public static string T_SnapshotFfnen_AttentionConnectionToControlsIsEst_1196 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_AttentionConnectionToControlsIsEst_1196", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Characteristics.
        /// </summary>
        public static string T_SnapshotFfnen_Characteristics_1186 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_Characteristics_1186", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data extraction complete.
        /// </summary>
        public static string T_SnapshotFfnen_DataExtractionComplete_1184 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_DataExtractionComplete_1184", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data is being extracted.
        /// </summary>
        public static string T_SnapshotFfnen_DataIsBeingExtracted_1182 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_DataIsBeingExtracted_1182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event report.
        /// </summary>
        public static string T_SnapshotFfnen_EventReport_1187 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_EventReport_1187", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extract and load snapshot.
        /// </summary>
        public static string T_SnapshotFfnen_ExtractAndLoadSnapshot_1175 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_ExtractAndLoadSnapshot_1175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extract and load.
        /// </summary>
        public static string T_SnapshotFfnen_ExtractAndLoad_1181 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_ExtractAndLoad_1181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extract data.
        /// </summary>
        public static string T_SnapshotFfnen_ExtractData_1185 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_ExtractData_1185", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extract.
        /// </summary>
        public static string T_SnapshotFfnen_Extract_1180 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_Extract_1180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault has occurred during extraction..
        /// </summary>
        public static string T_SnapshotFfnen_FaultOccurredDuringExtraction_1183 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_FaultOccurredDuringExtraction_1183", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please click &quot;Browse...&quot; to load a snapshot file..
        /// </summary>
        public static string T_SnapshotFfnen_PleaseClickBrowseToLoadASnapshotFi_1176 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_PleaseClickBrowseToLoadASnapshotFi_1176", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please click this button to extract and load the marked files.
        /// </summary>
        public static string T_SnapshotFfnen_PleaseClickThisButtonToExtractAndL_1178 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_PleaseClickThisButtonToExtractAndL_1178", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please click this button to extract and load the marked files..
        /// </summary>
        public static string T_SnapshotFfnen_PleaseClickThisButtonToExtractAndL_1179 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_PleaseClickThisButtonToExtractAndL_1179", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please mark all files to be extracted or loaded.
        /// </summary>
        public static string T_SnapshotFfnen_PleaseMarkAllFilesToBeExtractedOrL_1190 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_PleaseMarkAllFilesToBeExtractedOrL_1190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data and parameter record.
        /// </summary>
        public static string T_SnapshotFfnen_ProcessDataAndParameterRecord_1188 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_ProcessDataAndParameterRecord_1188", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready.
        /// </summary>
        public static string T_SnapshotFfnen_Ready_1177 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_Ready_1177", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot successfully loaded.
        /// </summary>
        public static string T_SnapshotFfnen_SnapshotSuccessfullyLoaded_1189 {
            get {
                return ResourceManager.GetString("T_SnapshotFfnen_SnapshotSuccessfullyLoaded_1189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accept.
        /// </summary>
        public static string T_SoftwareLicenceAgreement_Accept_471 {
            get {
                return ResourceManager.GetString("T_SoftwareLicenceAgreement_Accept_471", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss.
        /// </summary>
        public static string T_SoftwareLicenceAgreement_Reject_472 {
            get {
                return ResourceManager.GetString("T_SoftwareLicenceAgreement_Reject_472", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Software Licence Agreement&quot;.
        /// </summary>
        public static string T_SoftwareLicenceAgreement_SoftwareLicenceAgreemen_470 {
            get {
                return ResourceManager.GetString("T_SoftwareLicenceAgreement_SoftwareLicenceAgreemen_470", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred when loading the event protocol.
        /// </summary>
        public static string T_Sonstiges_AnErrorOccurredWhenLoadingTheEventProt_2192 {
            get {
                return ResourceManager.GetString("T_Sonstiges_AnErrorOccurredWhenLoadingTheEventProt_2192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error description:.
        /// </summary>
        public static string T_Sonstiges_ErrorDescription_2194 {
            get {
                return ResourceManager.GetString("T_Sonstiges_ErrorDescription_2194", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error....
        /// </summary>
        public static string T_Sonstiges_Error_2193 {
            get {
                return ResourceManager.GetString("T_Sonstiges_Error_2193", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events.
        /// </summary>
        public static string T_Sonstiges_Events_1019 {
            get {
                return ResourceManager.GetString("T_Sonstiges_Events_1019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid selection! Start date greater than/equal to end date..
        /// </summary>
        public static string T_Sonstiges_InvalidSelectionStartDateGreaterThanOr_1053 {
            get {
                return ResourceManager.GetString("T_Sonstiges_InvalidSelectionStartDateGreaterThanOr_1053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No event protocol loaded!.
        /// </summary>
        public static string T_Sonstiges_NoEventProtocolLoaded_1020 {
            get {
                return ResourceManager.GetString("T_Sonstiges_NoEventProtocolLoaded_1020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Wait....
        /// </summary>
        public static string T_Sonstiges_PleaseWait_1028 {
            get {
                return ResourceManager.GetString("T_Sonstiges_PleaseWait_1028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        public static string T_Sonstiges_Reset_1054 {
            get {
                return ResourceManager.GetString("T_Sonstiges_Reset_1054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string T_Sonstiges_Update_1027 {
            get {
                return ResourceManager.GetString("T_Sonstiges_Update_1027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Special Motors not supported by Product!.
        /// </summary>
        public static string T_SpecialMotorsNotSupportedByProduct {
            get {
                return ResourceManager.GetString("T_SpecialMotorsNotSupportedByProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ObjectID for the special motor data has not been found.
        /// </summary>
        public static string T_SpecialMotorsOverviewViewModel_ObjectIdWasntFoundInDataDefs {
            get {
                return ResourceManager.GetString("T_SpecialMotorsOverviewViewModel_ObjectIdWasntFoundInDataDefs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string T_SpecialMotors_Active {
            get {
                return ResourceManager.GetString("T_SpecialMotors_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Special Motor.
        /// </summary>
        public static string T_SpecialMotors_AddSpecialMotor_4530 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_AddSpecialMotor_4530", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently set special motor value of parameter:.
        /// </summary>
        public static string T_SpecialMotors_CurrentlySetSpecialMotorValueOfPar_4560 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_CurrentlySetSpecialMotorValueOfPar_4560", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current motor.
        /// </summary>
        public static string T_SpecialMotors_CurrentMotor {
            get {
                return ResourceManager.GetString("T_SpecialMotors_CurrentMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current values.
        /// </summary>
        public static string T_SpecialMotors_CurrentValues {
            get {
                return ResourceManager.GetString("T_SpecialMotors_CurrentValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string T_SpecialMotors_Description_4532 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_Description_4532", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to write the selected motor parameters to the control device?
        ///The currently set special motor parameters are not then used.
        ///
        ///However the selected motor parameters are only activated after the control device is restarted..
        /// </summary>
        public static string T_SpecialMotors_DoYouReallyWantToWriteTheSelectedM_4533 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_DoYouReallyWantToWriteTheSelectedM_4533", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string T_SpecialMotors_File {
            get {
                return ResourceManager.GetString("T_SpecialMotors_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M-Number.
        /// </summary>
        public static string T_SpecialMotors_MNumber {
            get {
                return ResourceManager.GetString("T_SpecialMotors_MNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Special Motor.
        /// </summary>
        public static string T_SpecialMotors_NewSpecialMotor {
            get {
                return ResourceManager.GetString("T_SpecialMotors_NewSpecialMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a new Special Motor.
        /// </summary>
        public static string T_SpecialMotors_NewSpecialMotorToolTip {
            get {
                return ResourceManager.GetString("T_SpecialMotors_NewSpecialMotorToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Special Motors File.
        /// </summary>
        public static string T_SpecialMotors_OpenSpecialMotorsFile_4528 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_OpenSpecialMotorsFile_4528", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overview Special Motors.
        /// </summary>
        public static string T_SpecialMotors_OverviewSpecialMotors_4525 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_OverviewSpecialMotors_4525", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Special Motor.
        /// </summary>
        public static string T_SpecialMotors_RemoveSpecialMotor {
            get {
                return ResourceManager.GetString("T_SpecialMotors_RemoveSpecialMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove selected Special Motor(s) from the list.
        /// </summary>
        public static string T_SpecialMotors_RemoveSpecialMotorToolTip {
            get {
                return ResourceManager.GetString("T_SpecialMotors_RemoveSpecialMotorToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Special Motors File.
        /// </summary>
        public static string T_SpecialMotors_SaveSpecialMotorsFile_4529 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_SaveSpecialMotorsFile_4529", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Special Motors.
        /// </summary>
        public static string T_SpecialMotors_SpecialMotors_4535 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_SpecialMotors_4535", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Motor Parameters.
        /// </summary>
        public static string T_SpecialMotors_WriteMotorParameters_4534 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_WriteMotorParameters_4534", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Selected.
        /// </summary>
        public static string T_SpecialMotors_WriteSelectedMotorParameters_4527 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_WriteSelectedMotorParameters_4527", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write selected special motor(s) to the control device.
        /// </summary>
        public static string T_SpecialMotors_WriteSelectedToolTip {
            get {
                return ResourceManager.GetString("T_SpecialMotors_WriteSelectedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z-Number.
        /// </summary>
        public static string T_SpecialMotors_ZNumber_4531 {
            get {
                return ResourceManager.GetString("T_SpecialMotors_ZNumber_4531", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter.
        /// </summary>
        public static string T_SpecialMotor_Parameter {
            get {
                return ResourceManager.GetString("T_SpecialMotor_Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files are transferred.
        /// </summary>
        public static string T_StartFirmwareUpdate_AllFilesAreTransferred {
            get {
                return ResourceManager.GetString("T_StartFirmwareUpdate_AllFilesAreTransferred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files are transferred! The device is restarted please wait....
        /// </summary>
        public static string T_StartFirmwareUpdate_AllFilesAreTransferredTheDeviceIsRestartedPleaseWait {
            get {
                return ResourceManager.GetString("T_StartFirmwareUpdate_AllFilesAreTransferredTheDeviceIsRestartedPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After starting the CDT, the following data records are loaded per selection. 
        ///In the case of multivalues written to the control; the Data to be loaded can be cleared..
        /// </summary>
        public static string T_StartOptions_AfterStartingTheCDTTheFollowingData_454 {
            get {
                return ResourceManager.GetString("T_StartOptions_AfterStartingTheCDTTheFollowingData_454", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Settings.
        /// </summary>
        public static string T_StartOptions_DefaultSettings_459 {
            get {
                return ResourceManager.GetString("T_StartOptions_DefaultSettings_459", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty data record.
        /// </summary>
        public static string T_StartOptions_EmptyDataRecord_458 {
            get {
                return ResourceManager.GetString("T_StartOptions_EmptyDataRecord_458", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last {0} opened parameter file.
        /// </summary>
        public static string T_StartOptions_LastProcessedParameterFile_457 {
            get {
                return ResourceManager.GetString("T_StartOptions_LastProcessedParameterFile_457", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last {0} operated data record.
        /// </summary>
        public static string T_StartOptions_LoadDataRecord_456 {
            get {
                return ResourceManager.GetString("T_StartOptions_LoadDataRecord_456", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Options.
        /// </summary>
        public static string T_StartOptions_StartOptions_455 {
            get {
                return ResourceManager.GetString("T_StartOptions_StartOptions_455", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starts drive test with selected test-function.
        /// </summary>
        public static string T_StartsDriveTestWithSelectedTestfunction {
            get {
                return ResourceManager.GetString("T_StartsDriveTestWithSelectedTestfunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change and write.
        /// </summary>
        public static string T_StatusInterface_ChangeAndWrite_960 {
            get {
                return ResourceManager.GetString("T_StatusInterface_ChangeAndWrite_960", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inputs.
        /// </summary>
        public static string T_StatusInterface_Inputs_4451 {
            get {
                return ResourceManager.GetString("T_StatusInterface_Inputs_4451", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outputs.
        /// </summary>
        public static string T_StatusInterface_Outputs_4452 {
            get {
                return ResourceManager.GetString("T_StatusInterface_Outputs_4452", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simulate Process Data.
        /// </summary>
        public static string T_StatusInterface_SimulateProcessData_958 {
            get {
                return ResourceManager.GetString("T_StatusInterface_SimulateProcessData_958", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simulation Mode Active.
        /// </summary>
        public static string T_StatusInterface_SimulationModeActive_957 {
            get {
                return ResourceManager.GetString("T_StatusInterface_SimulationModeActive_957", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simulation Mode Off.
        /// </summary>
        public static string T_StatusInterface_SimulationModeOff_956 {
            get {
                return ResourceManager.GetString("T_StatusInterface_SimulationModeOff_956", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simulation Mode On.
        /// </summary>
        public static string T_StatusInterface_SimulationModeOn_955 {
            get {
                return ResourceManager.GetString("T_StatusInterface_SimulationModeOn_955", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simulation of files is a safetyrelevant use case, files created in simulation cannot be distinguished from real written ones..
        /// </summary>
        public static string T_StatusInterface_SimulationOfFilesIsASafetyreleva_4358 {
            get {
                return ResourceManager.GetString("T_StatusInterface_SimulationOfFilesIsASafetyreleva_4358", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning!.
        /// </summary>
        public static string T_StatusInterface_Warning_4359 {
            get {
                return ResourceManager.GetString("T_StatusInterface_Warning_4359", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write.
        /// </summary>
        public static string T_StatusInterface_Write_959 {
            get {
                return ResourceManager.GetString("T_StatusInterface_Write_959", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status information is collected!.
        /// </summary>
        public static string T_StatusSimulationInterfaceViewModel_StatusInformationIsCollected {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceViewModel_StatusInformationIsCollected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog values:.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_Analog {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_Analog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital port state:.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_Digital {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_Digital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_Set {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_Set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start simulation.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_StartSimulation {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_StartSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop simulation.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_StopSimulation {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_StopSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port is high active.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_ThePortIsHighActive {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_ThePortIsHighActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port is low active.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_ThePortIsLowActive {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_ThePortIsLowActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no state inforamtions available!.
        /// </summary>
        public static string T_StatusSimulationInterfaceWindow_ThereAreNoStateInforamtionsAvailable {
            get {
                return ResourceManager.GetString("T_StatusSimulationInterfaceWindow_ThereAreNoStateInforamtionsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline.
        /// </summary>
        public static string T_StatusStrip_Offline_206 {
            get {
                return ResourceManager.GetString("T_StatusStrip_Offline_206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string T_StatusStrip_Online_217 {
            get {
                return ResourceManager.GetString("T_StatusStrip_Online_217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial Value.
        /// </summary>
        public static string T_Status_InitialValue_448 {
            get {
                return ResourceManager.GetString("T_Status_InitialValue_448", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        public static string T_Status_Invalid_452 {
            get {
                return ResourceManager.GetString("T_Status_Invalid_452", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loaded.
        /// </summary>
        public static string T_Status_Loaded_450 {
            get {
                return ResourceManager.GetString("T_Status_Loaded_450", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified.
        /// </summary>
        public static string T_Status_Modified_449 {
            get {
                return ResourceManager.GetString("T_Status_Modified_449", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data in offline mode.
        /// </summary>
        public static string T_Status_ProcessDataInOfflineMode_556 {
            get {
                return ResourceManager.GetString("T_Status_ProcessDataInOfflineMode_556", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data in online mode.
        /// </summary>
        public static string T_Status_ProcessDataInOnlineMode_557 {
            get {
                return ResourceManager.GetString("T_Status_ProcessDataInOnlineMode_557", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value from IFAX or PAS.
        /// </summary>
        public static string T_Status_ValueFromIFAXOrPAS_524 {
            get {
                return ResourceManager.GetString("T_Status_ValueFromIFAXOrPAS_524", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value from parameter file.
        /// </summary>
        public static string T_Status_ValueFromParameterFile_525 {
            get {
                return ResourceManager.GetString("T_Status_ValueFromParameterFile_525", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Written.
        /// </summary>
        public static string T_Status_Written_451 {
            get {
                return ResourceManager.GetString("T_Status_Written_451", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage Permission Required.
        /// </summary>
        public static string T_Storage_Permission_Required_Message {
            get {
                return ResourceManager.GetString("T_Storage_Permission_Required_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Permission.
        /// </summary>
        public static string T_Storage_Permission_Required_Title {
            get {
                return ResourceManager.GetString("T_Storage_Permission_Required_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to extract the data..
        /// </summary>
        public static string T_SubscriptionOverviewViewModel_Hint {
            get {
                return ResourceManager.GetString("T_SubscriptionOverviewViewModel_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profox.
        /// </summary>
        public static string T_SwitchControl_Profox {
            get {
                return ResourceManager.GetString("T_SwitchControl_Profox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add link using and..
        /// </summary>
        public static string T_TabContentControl_AddAndLink {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddAndLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add (left bracket.
        /// </summary>
        public static string T_TabContentControl_AddLeftParanthesis {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddLeftParanthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add NOT.
        /// </summary>
        public static string T_TabContentControl_AddLogicalNegation {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddLogicalNegation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new linked rule..
        /// </summary>
        public static string T_TabContentControl_AddNewLinkedRule {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddNewLinkedRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new rule.
        /// </summary>
        public static string T_TabContentControl_AddNewRule {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddNewRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new rule expression to rule list..
        /// </summary>
        public static string T_TabContentControl_AddNewRuleExpressionToolTip {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddNewRuleExpressionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new version to software version list..
        /// </summary>
        public static string T_TabContentControl_AddNewVersionToolTip {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddNewVersionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add link using or.
        /// </summary>
        public static string T_TabContentControl_AddOrLink {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddOrLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add (right bracket.
        /// </summary>
        public static string T_TabContentControl_AddRightParanthesis {
            get {
                return ResourceManager.GetString("T_TabContentControl_AddRightParanthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression.
        /// </summary>
        public static string T_TabContentControl_Expression {
            get {
                return ResourceManager.GetString("T_TabContentControl_Expression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add a rule!.
        /// </summary>
        public static string T_TabContentControl_PleaseAddARule {
            get {
                return ResourceManager.GetString("T_TabContentControl_PleaseAddARule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add a version before adding a rule..
        /// </summary>
        public static string T_TabContentControl_PleaseAddAVersion {
            get {
                return ResourceManager.GetString("T_TabContentControl_PleaseAddAVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add rule parts!.
        /// </summary>
        public static string T_TabContentControl_PleaseAddRuleParts {
            get {
                return ResourceManager.GetString("T_TabContentControl_PleaseAddRuleParts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule.
        /// </summary>
        public static string T_TabContentControl_Rule {
            get {
                return ResourceManager.GetString("T_TabContentControl_Rule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete the rule?.
        /// </summary>
        public static string T_TabContentViewModel_DoYouWantToDeleteRule {
            get {
                return ResourceManager.GetString("T_TabContentViewModel_DoYouWantToDeleteRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connections.
        /// </summary>
        public static string T_Tabs_Connections_481 {
            get {
                return ResourceManager.GetString("T_Tabs_Connections_481", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event report.
        /// </summary>
        public static string T_Tabs_EventReport_1009 {
            get {
                return ResourceManager.GetString("T_Tabs_EventReport_1009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string T_Tabs_Exit_493 {
            get {
                return ResourceManager.GetString("T_Tabs_Exit_493", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program menu.
        /// </summary>
        public static string T_Tabs_ProgramMenu_484 {
            get {
                return ResourceManager.GetString("T_Tabs_ProgramMenu_484", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string T_Tabs_Settings_483 {
            get {
                return ResourceManager.GetString("T_Tabs_Settings_483", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeline chart.
        /// </summary>
        public static string T_Tabs_TimelineChart_1010 {
            get {
                return ResourceManager.GetString("T_Tabs_TimelineChart_1010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string T_Tabs_User_482 {
            get {
                return ResourceManager.GetString("T_Tabs_User_482", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access allowed! Device is connected..
        /// </summary>
        public static string T_TakeControlViewModel_AccessAllowedSwitchPosNotLocal {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_AccessAllowedSwitchPosNotLocal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control not possible!.
        /// </summary>
        public static string T_TakeControlViewModel_ControlNotPossible {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_ControlNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error....
        /// </summary>
        public static string T_TakeControlViewModel_Error {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string T_TakeControlViewModel_Error2 {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_Error2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error during the release of control..
        /// </summary>
        public static string T_TakeControlViewModel_ErrorDuringReleaseOfControl {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_ErrorDuringReleaseOfControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cockpit is not initialized!.
        /// </summary>
        public static string T_TakeControlViewModel_NotInitializedError {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_NotInitializedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch position of device not local!.
        /// </summary>
        public static string T_TakeControlViewModel_SwitchPosError {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_SwitchPosError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch position of device off!.
        /// </summary>
        public static string T_TakeControlViewModel_SwitchPosOffError {
            get {
                return ResourceManager.GetString("T_TakeControlViewModel_SwitchPosOffError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The position exists already.
        /// </summary>
        public static string T_Templates_GeoPositionExists {
            get {
                return ResourceManager.GetString("T_Templates_GeoPositionExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Protection declaration.
        /// </summary>
        public static string T_TermsAndConditionsScreen_DataProtection_3666 {
            get {
                return ResourceManager.GetString("T_TermsAndConditionsScreen_DataProtection_3666", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terms of use.
        /// </summary>
        public static string T_TermsAndConditionsScreen_TermsOfUse_3376 {
            get {
                return ResourceManager.GetString("T_TermsAndConditionsScreen_TermsOfUse_3376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terms of Use.
        /// </summary>
        public static string T_TermsOfUse {
            get {
                return ResourceManager.GetString("T_TermsOfUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terms of use and privacy policy must be accepted.
        /// </summary>
        public static string T_TermsofUseAndPrivacyPolicyMustBeAccepted {
            get {
                return ResourceManager.GetString("T_TermsofUseAndPrivacyPolicyMustBeAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I have read the terms of use and accept this..
        /// </summary>
        public static string T_TermsOfUseReadAndAccept {
            get {
                return ResourceManager.GetString("T_TermsOfUseReadAndAccept", resourceCulture);
            }
        }
    }
}
