namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {
        
        public static string T_CommunicationInterface_AccessDenied_441 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_AccessDenied_441", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_CommandDisconnect_234 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_CommandDisconnect_234", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_CommandRejected_443 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_CommandRejected_443", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ConnectionFailed_236 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ConnectionFailed_236", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ConsistencyError_440 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ConsistencyError_440", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_DatetimeOk_220 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_DatetimeOk_220", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_DifferentVersion_259 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_DifferentVersion_259", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_EndReadParameter_224 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_EndReadParameter_224", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_EndWriteParameter_227 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_EndWriteParameter_227", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_NoAuthorisation_438 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_NoAuthorisation_438", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_NotDefined_439 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_NotDefined_439", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_NotPossible_333 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_NotPossible_333", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ParameterDefinitionNotAva_237 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ParameterDefinitionNotAva_237", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ParametersAreBeingImporte_238 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ParametersAreBeingImporte_238", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ReadError_225 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ReadError_225", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TheSelectionTypeOfConnect_1253 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TheSelectionTypeOfConnect_1253", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TimeLimitForConnectionExc_235 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TimeLimitForConnectionExc_235", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TimeLimitForReadingOperat_223 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TimeLimitForReadingOperat_223", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TimeLimitForSetDatetimeEx_219 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TimeLimitForSetDatetimeEx_219", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TimeLimitForViewDatetimeE_221 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TimeLimitForViewDatetimeE_221", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TimeLimitForWritingOperat_229 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TimeLimitForWritingOperat_229", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_TimeLimitHasBeenReached_444 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_TimeLimitHasBeenReached_444", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ValuesOutsideValidRange_226 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ValuesOutsideValidRange_226", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_ViewDatetimeNotPossible_222 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_ViewDatetimeNotPossible_222", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_WriteError_228 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_WriteError_228", resourceCulture);
            }
        }
        
        public static string T_CommunicationInterface_WrongPassword_442 {
            get {
                return ResourceManager.GetString("T_CommunicationInterface_WrongPassword_442", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_AcceptSettings_3870 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_AcceptSettings_3870", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_AdapterAvailable_4214 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_AdapterAvailable_4214", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Address_467 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Address_467", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_BaudRate_445 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_BaudRate_445", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_BluetoothDevices_241 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_BluetoothDevices_241", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Cancel_244 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Cancel_244", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_CautionActuatorControlsUseDifferen_3871 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_CautionActuatorControlsUseDifferen_3871", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_CautionSuitableDataDefinitionIsNot_3868 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_CautionSuitableDataDefinitionIsNot_3868", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ComPorts {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ComPorts", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ConnectViaSerialInterfaces_446 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ConnectViaSerialInterfaces_446", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Connect_240 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Connect_240", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Connect_245 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Connect_245", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ContinuousSearch_964 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ContinuousSearch_964", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ControlsUseDifferentVersionOfDataD_3873 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ControlsUseDifferentVersionOfDataD_3873", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_DeleteDeviceKey_791 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_DeleteDeviceKey_791", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_DeleteDeviceNames_790 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_DeleteDeviceNames_790", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_DeviceTag_466 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_DeviceTag_466", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Error_317 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Error_317", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Filter_965 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Filter_965", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_FindManyDevices_961 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_FindManyDevices_961", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Interface_465 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Interface_465", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_InvalidDeviceName_243 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_InvalidDeviceName_243", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_IPAddress_4211 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_IPAddress_4211", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Known_1050 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Known_1050", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_LastUsed_1051 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_LastUsed_1051", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_NoAdapterAvailable_4215 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_NoAdapterAvailable_4215", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_NoSuitableBluetoothDeviceFoundABlu_381 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_NoSuitableBluetoothDeviceFoundABlu_381", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_NoSuitableDataDefinitionVersionAva_3869 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_NoSuitableDataDefinitionVersionAva_3869", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_NotSupportedForTheFollowingSystems_761 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_NotSupportedForTheFollowingSystems_761", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_PortNumber_4212 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_PortNumber_4212", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Profibus_581 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Profibus_581", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_SearchOption_789 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_SearchOption_789", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Search_242 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Search_242", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_SelectABaudRateThenClickNext_662 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_SelectABaudRateThenClickNext_662", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ServiceCouldNotBeStarted_664 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ServiceCouldNotBeStarted_664", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_SlaveAddress_582 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_SlaveAddress_582", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_State_574 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_State_574", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_SuitableDataDefinitionsAreLoaded_3872 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_SuitableDataDefinitionsAreLoaded_3872", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_Test_4213 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_Test_4213", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ThisActionAllowsRemovalOfDeviceNam_792 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ThisActionAllowsRemovalOfDeviceNam_792", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ThisActionIsUsedToRemoveAllKeysOfB_793 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ThisActionIsUsedToRemoveAllKeysOfB_793", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ThisSearchModeIsFasterThanAccurate_576 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ThisSearchModeIsFasterThanAccurate_576", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_ThisSearchModeIsSlowerThanQuickHow_575 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_ThisSearchModeIsSlowerThanQuickHow_575", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_UseThisSearchFunctionIfManyBluetoo_963 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_UseThisSearchFunctionIfManyBluetoo_963", resourceCulture);
            }
        }
        
        public static string T_ConnectDialog_UseThisSearchFunctionIfOnlyFewBlue_962 {
            get {
                return ResourceManager.GetString("T_ConnectDialog_UseThisSearchFunctionIfOnlyFewBlue_962", resourceCulture);
            }
        }
        
        public static string T_ConnectionIsBeingEstablished {
            get {
                return ResourceManager.GetString("T_ConnectionIsBeingEstablished", resourceCulture);
            }
        }
        
        public static string T_ConnectionSettings_ConnectionSettings_572 {
            get {
                return ResourceManager.GetString("T_ConnectionSettings_ConnectionSettings_572", resourceCulture);
            }
        }
        
        public static string T_ConnectionSettings_NoVirtualInterfaceHasBeenConf_474 {
            get {
                return ResourceManager.GetString("T_ConnectionSettings_NoVirtualInterfaceHasBeenConf_474", resourceCulture);
            }
        }
        
        public static string T_ConnectionSettings_ThePresetInterfaceIsInvalidPl_475 {
            get {
                return ResourceManager.GetString("T_ConnectionSettings_ThePresetInterfaceIsInvalidPl_475", resourceCulture);
            }
        }
        
        public static string T_Connections_AtThisPointSelectTheInterfaceToBeUse_462 {
            get {
                return ResourceManager.GetString("T_Connections_AtThisPointSelectTheInterfaceToBeUse_462", resourceCulture);
            }
        }
        
        public static string T_Connections_BluetoothStickWithMicrosoftBluetooth_463 {
            get {
                return ResourceManager.GetString("T_Connections_BluetoothStickWithMicrosoftBluetooth_463", resourceCulture);
            }
        }
        
        public static string T_Connections_ConnectedTo_497 {
            get {
                return ResourceManager.GetString("T_Connections_ConnectedTo_497", resourceCulture);
            }
        }
        
        public static string T_Connections_Connections_461 {
            get {
                return ResourceManager.GetString("T_Connections_Connections_461", resourceCulture);
            }
        }
        
        public static string T_Connections_Info_506 {
            get {
                return ResourceManager.GetString("T_Connections_Info_506", resourceCulture);
            }
        }
        
        public static string T_Connections_OutputPort_505 {
            get {
                return ResourceManager.GetString("T_Connections_OutputPort_505", resourceCulture);
            }
        }
        
        public static string T_Connections_PleaseSelectAnOutputPortWhichWillEst_500 {
            get {
                return ResourceManager.GetString("T_Connections_PleaseSelectAnOutputPortWhichWillEst_500", resourceCulture);
            }
        }
        
        public static string T_Connections_SerialInterfaceEgCOM1_464 {
            get {
                return ResourceManager.GetString("T_Connections_SerialInterfaceEgCOM1_464", resourceCulture);
            }
        }
        
        public static string T_Connection_DueToMaintenanceWorkThisServiceIsTemp_3898 {
            get {
                return ResourceManager.GetString("T_Connection_DueToMaintenanceWorkThisServiceIsTemp_3898", resourceCulture);
            }
        }
        
        public static string T_Connection_FailureToConnectToTheALRINIAServerPlease_3510 {
            get {
                return ResourceManager.GetString("T_Connection_FailureToConnectToTheALRINIAServerPlease_3510", resourceCulture);
            }
        }
        
        public static string T_ConnectToSelection {
            get {
                return ResourceManager.GetString("T_ConnectToSelection", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckViewModel_TheParameterIsntVisible {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckViewModel_TheParameterIsntVisible", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckViewModel_TheParameterWasntFound {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckViewModel_TheParameterWasntFound", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_AllConsistencyRulesSatisfied {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_AllConsistencyRulesSatisfied", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_AllParameterValuesValid {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_AllParameterValuesValid", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_ConsistencyRuleCheck {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_ConsistencyRuleCheck", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_NotAllConsistencyRulesSatisfied {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_NotAllConsistencyRulesSatisfied", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_ParameterCheck {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_ParameterCheck", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_ParameterValuesInvalidCount {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_ParameterValuesInvalidCount", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_TheConfigurationHasWarnings {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_TheConfigurationHasWarnings", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_TheConfigurationIsConsistent {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_TheConfigurationIsConsistent", resourceCulture);
            }
        }
        
        public static string T_ConsistencyCheckWindow_TheConfigurationIsInconsistent {
            get {
                return ResourceManager.GetString("T_ConsistencyCheckWindow_TheConfigurationIsInconsistent", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_ConsistencyTestOfSetting_678 {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_ConsistencyTestOfSetting_678", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_RuleComplied_674 {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_RuleComplied_674", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_RuleID_679 {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_RuleID_679", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_RuleIgnore {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_RuleIgnore", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_RuleNotComplied_675 {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_RuleNotComplied_675", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_RuleWarning {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_RuleWarning", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_Update_677 {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_Update_677", resourceCulture);
            }
        }
        
        public static string T_ConsistencyTest_ValueRange_676 {
            get {
                return ResourceManager.GetString("T_ConsistencyTest_ValueRange_676", resourceCulture);
            }
        }
        
        public static string T_ConstantPointMetaData_ElementNormValueNotFound {
            get {
                return ResourceManager.GetString("T_ConstantPointMetaData_ElementNormValueNotFound", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Contact_3482 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Contact_3482", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Email_3487 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Email_3487", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Fax_3486 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Fax_3486", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Germany_3721 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Germany_3721", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Headquarters_3723 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Headquarters_3723", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Imprint_3484 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Imprint_3484", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_MessageToALRINIA_3672 {
            get {
                return ResourceManager.GetString("T_ContactScreen_MessageToALRINIA_3672", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Phone_3485 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Phone_3485", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_Website_3722 {
            get {
                return ResourceManager.GetString("T_ContactScreen_Website_3722", resourceCulture);
            }
        }
        
        public static string T_ContactScreen_YourMessageToALRINIA_3673 {
            get {
                return ResourceManager.GetString("T_ContactScreen_YourMessageToALRINIA_3673", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_Above_893 {
            get {
                return ResourceManager.GetString("T_Contextmenu_Above_893", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_AutoValue_935 {
            get {
                return ResourceManager.GetString("T_Contextmenu_AutoValue_935", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_Below_894 {
            get {
                return ResourceManager.GetString("T_Contextmenu_Below_894", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_Chart_801 {
            get {
                return ResourceManager.GetString("T_Contextmenu_Chart_801", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_Clear_897 {
            get {
                return ResourceManager.GetString("T_Contextmenu_Clear_897", resourceCulture);
            }
        }

        public static string T_Contextmenu_DataRows_905 {
            get {
                return ResourceManager.GetString("T_Contextmenu_DataRows_905", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_DeleteDataSeriesFromChart_967 {
            get {
                return ResourceManager.GetString("T_Contextmenu_DeleteDataSeriesFromChart_967", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_Legend_895 {
            get {
                return ResourceManager.GetString("T_Contextmenu_Legend_895", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_MoveDownByOnePosition_907 {
            get {
                return ResourceManager.GetString("T_Contextmenu_MoveDownByOnePosition_907", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_MoveUpByOnePosition_906 {
            get {
                return ResourceManager.GetString("T_Contextmenu_MoveUpByOnePosition_906", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_Paste_898 {
            get {
                return ResourceManager.GetString("T_Contextmenu_Paste_898", resourceCulture);
            }
        }
        
        public static string T_ContextMenu_ResetToDefault {
            get {
                return ResourceManager.GetString("T_ContextMenu_ResetToDefault", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_SaveChartAsPicture_855 {
            get {
                return ResourceManager.GetString("T_Contextmenu_SaveChartAsPicture_855", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_ShowhideLegend_896 {
            get {
                return ResourceManager.GetString("T_Contextmenu_ShowhideLegend_896", resourceCulture);
            }
        }
        
        public static string T_Contextmenu_YAxis_812 {
            get {
                return ResourceManager.GetString("T_Contextmenu_YAxis_812", resourceCulture);
            }
        }
        
        public static string T_Copyright {
            get {
                return ResourceManager.GetString("T_Copyright", resourceCulture);
            }
        }

        public static string T_CopyToClipboard {
            get {
                return ResourceManager.GetString("T_CopyToClipboard", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_AddSerialNo_3735 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_AddSerialNo_3735", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_CurrentList_3737 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_CurrentList_3737", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_DoNotEmptyList_3879 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_DoNotEmptyList_3879", resourceCulture);
            }
        }

        public static string T_CreateSerialNolistScreen_Export_3743 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_Export_3743", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_FileName_3748 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_FileName_3748", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_FindList_3750 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_FindList_3750", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_ListOfSerialNumbers_3733 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_ListOfSerialNumbers_3733", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_ManualEntry_3741 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_ManualEntry_3741", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_NewManualEntry_3739 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_NewManualEntry_3739", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_New_3745 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_New_3745", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_NoSerialNumberIndicated_3746 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_NoSerialNumberIndicated_3746", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNoListScreen_Notes_3736 {
            get {
                return ResourceManager.GetString("T_CreateSerialNoListScreen_Notes_3736", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_OpenList_3749 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_OpenList_3749", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_Open_3742 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_Open_3742", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_SaveAs_3744 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_SaveAs_3744", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_SaveList_3747 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_SaveList_3747", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_ScanBarcode_3738 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_ScanBarcode_3738", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_Scan_3740 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_Scan_3740", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_SerialNo_3734 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_SerialNo_3734", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_TheCurrentlyUsedListIsT_3880 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_TheCurrentlyUsedListIsT_3880", resourceCulture);
            }
        }
        
        public static string T_CreateSerialNolistScreen_TheDefaultListYouJustOp_3881 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_TheDefaultListYouJustOp_3881", resourceCulture);
            }
        }

        public static string T_CreateSerialNolistScreen_TheListDoesNotContainAn_3878 {
            get {
                return ResourceManager.GetString("T_CreateSerialNolistScreen_TheListDoesNotContainAn_3878", resourceCulture);
            }
        }

        public static string T_CurrentBluetoothAdapterOutdated {
            get {
                return ResourceManager.GetString("T_CurrentBluetoothAdapterOutdated", resourceCulture);
            }
        }
        
        public static string T_CurrentDuration {
            get {
                return ResourceManager.GetString("T_CurrentDuration", resourceCulture);
            }
        }
        
        public static string T_CurrentOperationMode {
            get {
                return ResourceManager.GetString("T_CurrentOperationMode", resourceCulture);
            }
        }
        
        public static string T_DataObjectEditor_ChangeValue_3608 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_ChangeValue_3608", resourceCulture);
            }
        }

        public static string T_DataObjectEditor_CopyElementsToRightSide_3612 {
            get {
                return ResourceManager.GetString("T_DataObjectEditor_CopyElementsToRightSide_3612", resourceCulture);
            }
        }
    }
}
