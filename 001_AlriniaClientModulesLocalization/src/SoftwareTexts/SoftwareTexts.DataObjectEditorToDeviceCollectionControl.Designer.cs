namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_DataObjectEditor_DataObjectMonitor_3584 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_DataObjectMonitor_3584", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_DataObjectMonitor_3586 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_DataObjectMonitor_3586", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_DataObjectStatus_4380 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_DataObjectStatus_4380", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_DeleteSelectedValue_3602 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_DeleteSelectedValue_3602", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_Delete_3590 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_Delete_3590", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ElementNameAlreadyAvailable_3593 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ElementNameAlreadyAvailable_3593", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ElementNameWasAddedCurrentNumbe_3596 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ElementNameWasAddedCurrentNumbe_3596", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ElementNameWasDeleted_3594 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ElementNameWasDeleted_3594", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ElementsWereDeleted_3595 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ElementsWereDeleted_3595", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_EndSubscription_3606 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_EndSubscription_3606", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_EnterValue_3609 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_EnterValue_3609", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_EntryDataTypeBitField_3610 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_EntryDataTypeBitField_3610", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_Exit_3619 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_Exit_3619", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_File_3615 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_File_3615", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_FormatErrorElementName_3597 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_FormatErrorElementName_3597", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_Help_3620 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_Help_3620", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ID_3708 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ID_3708", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ListOfParameterAndProcessData_3614 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ListOfParameterAndProcessData_3614", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_Loading_3585 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_Loading_3585", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ModifiedDataObjectsOnly_3587 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ModifiedDataObjectsOnly_3587", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_OpenAndAcceptValuesFromFile_3617 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_OpenAndAcceptValuesFromFile_3617", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_Open_3616 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_Open_3616", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ReadCurrentValue_3611 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ReadCurrentValue_3611", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ReadValueFromActuatorControls_3603 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ReadValueFromActuatorControls_3603", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_Save_3618 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_Save_3618", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_SearchInParameterAndProcessData_3613 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_SearchInParameterAndProcessData_3613", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_SelectDataObjects_3588 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_SelectDataObjects_3588", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_SelectedDataObjects_3589 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_SelectedDataObjects_3589", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_SeletedParameterAndProcessData_3607 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_SeletedParameterAndProcessData_3607", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_StartMonitoring_3591 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_StartMonitoring_3591", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_StopMonitoring_3592 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_StopMonitoring_3592", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_SubscribeToProcessData_3605 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_SubscribeToProcessData_3605", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ValidationErrorElementName_3598 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ValidationErrorElementName_3598", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_WriteAllValues_3710 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_WriteAllValues_3710", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_WriteDataToActuatorControls_3604 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_WriteDataToActuatorControls_3604", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_Add {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_Add", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_DataObjectStatus {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_DataObjectStatus", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_Simulate {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_Simulate", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_StartSimulationMode {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_StartSimulationMode", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_StopSimulationMode {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_StopSimulationMode", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_Subcribe {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_Subcribe", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_Subscribe {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_Subscribe", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_ToMonitoringAddedDataObjects {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_ToMonitoringAddedDataObjects", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorUserControl_Unsubscribe {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorUserControl_Unsubscribe", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorViewModel_DataobjectCOUNTofTOTAL_COUNT {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorViewModel_DataobjectCOUNTofTOTAL_COUNT", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorViewModel_FileCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorViewModel_FileCouldNotBeLoaded", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorViewModel_InvalidFileFormat {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorViewModel_InvalidFileFormat", resourceCulture);
            }
        }
        
        public static string T_DataObjectMonitorViewModel_TheFileIsLoadedPleaseWait {
            get {
                return ResourceManager.GetString("T_DataObjectMonitorViewModel_TheFileIsLoadedPleaseWait", resourceCulture);
            }
        }
        
        public static string T_DataObjectResetValue {
            get {
                return ResourceManager.GetString("T_DataObjectResetValue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_BsRuleNotFulfilledWriteProtected {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_BsRuleNotFulfilledWriteProtected", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_BsValueGreaterThanMxValue {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_BsValueGreaterThanMxValue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdBit26SetWhileOpenOrClose {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdBit26SetWhileOpenOrClose", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdBit27SetWhileOpenOrClose {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdBit27SetWhileOpenOrClose", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdBit28SetWhileOpenOrClose {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdBit28SetWhileOpenOrClose", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdBothDirectionBitsTrue {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdBothDirectionBitsTrue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdDriveCommandBitsSetNotExclusive {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdDriveCommandBitsSetNotExclusive", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdNumberOfRevolutionsGreaterThanMaxValue {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdNumberOfRevolutionsGreaterThanMaxValue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdReservedBitsSet {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdReservedBitsSet", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdSetPositionSetWhileOpenOrClose {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdSetPositionSetWhileOpenOrClose", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdTargetPositionGreaterThanMaxValue {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdTargetPositionGreaterThanMaxValue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_DrvCmdUnknownError {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_DrvCmdUnknownError", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_EnumInvalidSelection {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_EnumInvalidSelection", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_EnumRuleNotFulfilled {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_EnumRuleNotFulfilled", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_EwcByte4ExceedsMaxValueWhileErrorClassOtherThanDataObjectOrSystem {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_EwcByte4ExceedsMaxValueWhileErrorClassOtherThanDataObjectOrSystem", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassDataObject {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassDataObject", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassSystem {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassSystem", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_EwcErrorClassGreaterThanMaxValue {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_EwcErrorClassGreaterThanMaxValue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_Increment {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_Increment", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_InputContainsInvalidChars {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_InputContainsInvalidChars", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_InvalidUserInput {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_InvalidUserInput", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_InvalidValue {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_InvalidValue", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_IpInvalidFormat {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_IpInvalidFormat", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_MinMaxValuesInvalid {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_MinMaxValuesInvalid", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_OsByteArrayInvalidOrWrongLength {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_OsByteArrayInvalidOrWrongLength", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_OsHexFormat {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_OsHexFormat", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_OsInvalidLength {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_OsInvalidLength", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_PermittedValueRange {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_PermittedValueRange", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_StringMaxInputLength {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_StringMaxInputLength", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_StringInvalidCharacters {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_StringInvalidCharacters", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_ValueGreaterThanMaximum {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_ValueGreaterThanMaximum", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_ValueIsNull {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_ValueIsNull", resourceCulture);
            }
        }
        
        public static string T_DataObjectsLocalizer_ValueLessThanMinimum {
            get {
                return ResourceManager.GetString("T_DataObjectsLocalizer_ValueLessThanMinimum", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_Changed {
            get {
                return ResourceManager.GetString("T_DataObjectState_Changed", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_Default {
            get {
                return ResourceManager.GetString("T_DataObjectState_Default", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_Device {
            get {
                return ResourceManager.GetString("T_DataObjectState_Device", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_DeviceError {
            get {
                return ResourceManager.GetString("T_DataObjectState_DeviceError", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_File {
            get {
                return ResourceManager.GetString("T_DataObjectState_File", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_Invalid {
            get {
                return ResourceManager.GetString("T_DataObjectState_Invalid", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_Local {
            get {
                return ResourceManager.GetString("T_DataObjectState_Local", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_LocalError {
            get {
                return ResourceManager.GetString("T_DataObjectState_LocalError", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_MonitoringDeativated {
            get {
                return ResourceManager.GetString("T_DataObjectState_MonitoringDeativated", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_MonitoringInProgress {
            get {
                return ResourceManager.GetString("T_DataObjectState_MonitoringInProgress", resourceCulture);
            }
        }
        
        public static string T_DataObjectState_Unknown {
            get {
                return ResourceManager.GetString("T_DataObjectState_Unknown", resourceCulture);
            }
        }
        
        public static string T_DataObject_ReadOnly_Value {
            get {
                return ResourceManager.GetString("T_DataObject_ReadOnly_Value", resourceCulture);
            }
        }
        
        public static string T_DataObject_Unsaved_Changes_Message {
            get {
                return ResourceManager.GetString("T_DataObject_Unsaved_Changes_Message", resourceCulture);
            }
        }
        
        public static string T_DataObject_ValueState_Changed {
            get {
                return ResourceManager.GetString("T_DataObject_ValueState_Changed", resourceCulture);
            }
        }
        
        public static string T_DataObject_ValueState_Error {
            get {
                return ResourceManager.GetString("T_DataObject_ValueState_Error", resourceCulture);
            }
        }
        
        public static string T_DataObject_ValueState_Queued {
            get {
                return ResourceManager.GetString("T_DataObject_ValueState_Queued", resourceCulture);
            }
        }
        
        public static string T_DataObject_ValueState_Synchronized {
            get {
                return ResourceManager.GetString("T_DataObject_ValueState_Synchronized", resourceCulture);
            }
        }
        
        public static string T_DataObject_ValueState_Undefined {
            get {
                return ResourceManager.GetString("T_DataObject_ValueState_Undefined", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffSelectorViewModel_NoConfigAvailable {
            get {
                return ResourceManager.GetString("T_DatasetDiffSelectorViewModel_NoConfigAvailable", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffSelectorWindow_CurrentLoadedActuators {
            get {
                return ResourceManager.GetString("T_DatasetDiffSelectorWindow_CurrentLoadedActuators", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffSelectorWindow_Master {
            get {
                return ResourceManager.GetString("T_DatasetDiffSelectorWindow_Master", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffSelectorWindow_SelectActuatorsForSettingsComparison {
            get {
                return ResourceManager.GetString("T_DatasetDiffSelectorWindow_SelectActuatorsForSettingsComparison", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffViewModel_AtLeastOneRowOnValueIsMarkedMultiple {
            get {
                return ResourceManager.GetString("T_DatasetDiffViewModel_AtLeastOneRowOnValueIsMarkedMultiple", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffViewModel_MaxValue {
            get {
                return ResourceManager.GetString("T_DatasetDiffViewModel_MaxValue", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffViewModel_MinValue {
            get {
                return ResourceManager.GetString("T_DatasetDiffViewModel_MinValue", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffViewModel_VisibleCountFromTotalCount {
            get {
                return ResourceManager.GetString("T_DatasetDiffViewModel_VisibleCountFromTotalCount", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_AllEntries {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_AllEntries", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_CreateNewDatasetFromSelection {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_CreateNewDatasetFromSelection", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_CreateNewOfflineActuatorFromDataset {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_CreateNewOfflineActuatorFromDataset", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_DifferentEntries {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_DifferentEntries", resourceCulture);
            }
        }
        
        public static string T_DataSetDiffWindow_HideDataObjectsWhichAreFoundInAtLeastOneDataSet {
            get {
                return ResourceManager.GetString("T_DataSetDiffWindow_HideDataObjectsWhichAreFoundInAtLeastOneDataSet", resourceCulture);
            }
        }
        
        public static string T_DataSetDiffWindow_HideRowsWithDATAOBJECTNOTFOUND {
            get {
                return ResourceManager.GetString("T_DataSetDiffWindow_HideRowsWithDATAOBJECTNOTFOUND", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_HighlightRowsWithDifferentValues {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_HighlightRowsWithDifferentValues", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_InsertDatasetIntoConfigOfConnectedActuator {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_InsertDatasetIntoConfigOfConnectedActuator", resourceCulture);
            }
        }
        
        public static string T_DataSetDiffWindow_IntegrateDefaultValues {
            get {
                return ResourceManager.GetString("T_DataSetDiffWindow_IntegrateDefaultValues", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_OnlyLnkNr_PBIn {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_OnlyLnkNr_PBIn", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_OnlyParameter {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_OnlyParameter", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_OpenDatasetForComparison {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_OpenDatasetForComparison", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_RemoveDatasetFromComparison {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_RemoveDatasetFromComparison", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_SameEntries {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_SameEntries", resourceCulture);
            }
        }
        
        public static string T_DatasetDiffWindow_SaveDatasetAsNewCDFFile {
            get {
                return ResourceManager.GetString("T_DatasetDiffWindow_SaveDatasetAsNewCDFFile", resourceCulture);
            }
        }
        
        public static string T_DataSetDiffWindow_ShowOnlyDataObjectsWhichAreInMaster {
            get {
                return ResourceManager.GetString("T_DataSetDiffWindow_ShowOnlyDataObjectsWhichAreInMaster", resourceCulture);
            }
        }
        
        public static string T_DataSetDiffWindow_ShowOnlyDataObjectsWithInitValues {
            get {
                return ResourceManager.GetString("T_DataSetDiffWindow_ShowOnlyDataObjectsWithInitValues", resourceCulture);
            }
        }
        
        public static string T_DatasetDiff_DatasetContainsNoParameters {
            get {
                return ResourceManager.GetString("T_DatasetDiff_DatasetContainsNoParameters", resourceCulture);
            }
        }
        
        public static string T_DatasetDiff_DeviceSpecific {
            get {
                return ResourceManager.GetString("T_DatasetDiff_DeviceSpecific", resourceCulture);
            }
        }
        
        public static string T_DatasetDiff_InvalidFileFormat {
            get {
                return ResourceManager.GetString("T_DatasetDiff_InvalidFileFormat", resourceCulture);
            }
        }
        
        public static string T_DataTypeChangedForParameter {
            get {
                return ResourceManager.GetString("T_DataTypeChangedForParameter", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_Close {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_Close", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_DataObjektType {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_DataObjektType", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_Direction {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_Direction", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_ErrorClass {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_ErrorClass", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_Identifier {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_Identifier", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_Open {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_Open", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_ReserveBit24 {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_ReserveBit24", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_ReserveBit25 {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_ReserveBit25", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_RotationalSpeed {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_RotationalSpeed", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_SystemErrorType {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_SystemErrorType", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_Target {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_Target", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_TargetPosition {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_TargetPosition", resourceCulture);
            }
        }
        
        public static string T_DataTypeTemplates_TempPositionerActivation {
            get {
                return ResourceManager.GetString("T_DataTypeTemplates_TempPositionerActivation", resourceCulture);
            }
        }
        
        public static string T_DateTimeDialog_SelectDateAndTime {
            get {
                return ResourceManager.GetString("T_DateTimeDialog_SelectDateAndTime", resourceCulture);
            }
        }
        
        public static string T_DateTimeDialog_SetSystemTime {
            get {
                return ResourceManager.GetString("T_DateTimeDialog_SetSystemTime", resourceCulture);
            }
        }
        
        public static string T_DEMO {
            get {
                return ResourceManager.GetString("T_DEMO", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_ActuatorInformation {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_ActuatorInformation", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_ActuatorIsConnected {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_ActuatorIsConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_ActuatorIsNotConnected {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_ActuatorIsNotConnected", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_ActuatorType {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_ActuatorType", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_DatendefinitionActuator {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_DatendefinitionActuator", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_ErrorAndWarningState {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_ErrorAndWarningState", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_LoadedDatadefinition {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_LoadedDatadefinition", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_OrderNumber {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_OrderNumber", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_SerialNumber {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_SerialNumber", resourceCulture);
            }
        }
        
        public static string T_DeviceCollectionControl_ShowDetails {
            get {
                return ResourceManager.GetString("T_DeviceCollectionControl_ShowDetails", resourceCulture);
            }
        }
    }
}
