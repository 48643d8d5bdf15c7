/*
 * Exposes localized user-interface texts as static read-only string properties. Each property
 * reads one resource entry by a fixed key through the class's ResourceManager, passing
 * resourceCulture as the culture. Those two members are the only shared state. The properties are
 * independent of each other, so they need no order of calls and can be read at any time. Because
 * every read repeats the lookup, the text always follows whatever resource set and culture those
 * members hold at the moment of the read.
 */
namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    public partial class SoftwareTexts {

        /// <summary>
        /// These properties have only a getter and no backing field, so nothing is cached here. Two
        /// reads can return different text if resourceCulture changes between them. Code that
        /// stores a returned string keeps the text it had when it was read.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_UpdateDiagram_4225 {
            get {
                // The key literal matches the property name character for character, including the
                // trailing number. If the name and the literal drift apart, the code still
                // compiles. The mismatch shows only at run time as a lookup with no matching
                // entry, which the standard ResourceManager reports by returning null rather than
                // throwing.
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_UpdateDiagram_4225", resourceCulture);
            }
        }

        /// <summary>
        /// A unit in a key name does not convert anything. This getter only returns the stored
        /// label text, unchanged.
        /// </summary>
        public static string T_ProcessDataMonitorNeu_UpdateRateMs_4288 {
            get {
                // When resourceCulture is null, the standard GetString uses the thread's current
                // UI culture. When an entry is missing for a specific culture, the lookup falls
                // back through the parent cultures to the neutral resources before it gives up.
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_UpdateRateMs_4288", resourceCulture);
            }
        }

        public static string T_ProcessDataMonitorNeu_WidthOfRepresentedTimeInte_4228 {
            get {
                // Some keys, like this one, stop mid-word before the number. The lookup needs
                // exactly that shortened form. Writing out the full phrase would name a different
                // entry, which does not exist.
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_WidthOfRepresentedTimeInte_4228", resourceCulture);
            }
        }

        public static string T_ProcessDataMonitorNeu_WidthS_4227 {
            get {
                // GetString expects the entry to hold a string. If the entry stores some other
                // object, the standard ResourceManager throws InvalidOperationException instead of
                // converting it, so the entry must stay a plain text resource.
                return ResourceManager.GetString("T_ProcessDataMonitorNeu_WidthS_4227", resourceCulture);
            }
        }

        /// <summary>
        /// This key has no numeric suffix, unlike its neighbours under a similar prefix. The suffix
        /// is part of the key, not a separate field, so adding or dropping it changes which entry
        /// is read.
        /// </summary>
        public static string T_ProcessDataMonitor_ChartConfiguration {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_ChartConfiguration", resourceCulture);
            }
        }

        /// <summary>
        /// Reading the property for the first time loads and caches the resource set in the
        /// standard ResourceManager. Repeated reads of this or any other property do not reload
        /// resources from disk.
        /// </summary>
        public static string T_ProcessDataMonitor_OverviewDataPointPins {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_OverviewDataPointPins", resourceCulture);
            }
        }

        /// <summary>
        /// The getter takes no arguments and has no side effects apart from the lookup. Reading it
        /// from binding code or from a background thread is fine, since the standard
        /// ResourceManager lookup may be called from several threads at once.
        /// </summary>
        public static string T_ProcessDataMonitor_PinDataPoint {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_PinDataPoint", resourceCulture);
            }
        }

        /// <summary>
        /// The text is returned unformatted, exactly as it is stored. If a dialog shows it together
        /// with other values, the caller has to combine them.
        /// </summary>
        public static string T_ProcessDataMonitor_QuestionMaintainChartConfiguration {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_QuestionMaintainChartConfiguration", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the PinDataPoint key above are separate entries. Editing the text of one
        /// has no effect on the other, even though both sit under the same prefix.
        /// </summary>
        public static string T_ProcessDataMonitor_RemovePin {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_RemovePin", resourceCulture);
            }
        }

        public static string T_ProcessDataMonitor_ShowSelectedPointsInDataGrid {
            get {
                return ResourceManager.GetString("T_ProcessDataMonitor_ShowSelectedPointsInDataGrid", resourceCulture);
            }
        }

        /// <summary>
        /// The input and output variants are two distinct keys. Swapping the literals in the two
        /// getters would compile and silently exchange the texts wherever they are shown.
        /// </summary>
        public static string T_ProcessData_InputProcessMapping {
            get {
                return ResourceManager.GetString("T_ProcessData_InputProcessMapping", resourceCulture);
            }
        }

        /// <summary>
        /// This is the counterpart of the input entry above, with the same lookup path and culture
        /// handling. Only the key differs.
        /// </summary>
        public static string T_ProcessData_OutputProcessMapping {
            get {
                return ResourceManager.GetString("T_ProcessData_OutputProcessMapping", resourceCulture);
            }
        }

        /// <summary>
        /// Each ProductKey property maps to its own entry. The number is only a character sequence
        /// inside the key; these getters neither parse it nor derive any order or value from it.
        /// </summary>
        public static string T_ProductKey_AntibackdriveDevice_3534 {
            get {
                return ResourceManager.GetString("T_ProductKey_AntibackdriveDevice_3534", resourceCulture);
            }
        }

        public static string T_ProductKey_BevelGearbox_3529 {
            get {
                return ResourceManager.GetString("T_ProductKey_BevelGearbox_3529", resourceCulture);
            }
        }

        /// <summary>
        /// This key is cut short before its number, like others in this group. It must be kept
        /// verbatim, or the lookup finds no entry.
        /// </summary>
        public static string T_ProductKey_ControlsForActuatorsForMarineApplicat_3524 {
            get {
                return ResourceManager.GetString("T_ProductKey_ControlsForActuatorsForMarineApplicat_3524", resourceCulture);
            }
        }

        /// <summary>
        /// This key is a prefix of the longer Controls key above but is a separate entry. Resource
        /// lookup matches whole keys only, never by prefix.
        /// </summary>
        public static string T_ProductKey_Controls_3523 {
            get {
                return ResourceManager.GetString("T_ProductKey_Controls_3523", resourceCulture);
            }
        }

        public static string T_ProductKey_Gearbox_3526 {
            get {
                return ResourceManager.GetString("T_ProductKey_Gearbox_3526", resourceCulture);
            }
        }

        public static string T_ProductKey_LinearThrustUnit_3530 {
            get {
                return ResourceManager.GetString("T_ProductKey_LinearThrustUnit_3530", resourceCulture);
            }
        }

        public static string T_ProductKey_Milan_3537 {
            get {
                return ResourceManager.GetString("T_ProductKey_Milan_3537", resourceCulture);
            }
        }

        public static string T_ProductKey_Motor_3531 {
            get {
                return ResourceManager.GetString("T_ProductKey_Motor_3531", resourceCulture);
            }
        }

        public static string T_ProductKey_MultiturnActuator_3525 {
            get {
                return ResourceManager.GetString("T_ProductKey_MultiturnActuator_3525", resourceCulture);
            }
        }

        /// <summary>
        /// The returned text can be empty if the entry stores an empty value. In that case the
        /// getter yields an empty string, not null. Null means the entry was not found at all.
        /// </summary>
        public static string T_ProductKey_Na_3522 {
            get {
                return ResourceManager.GetString("T_ProductKey_Na_3522", resourceCulture);
            }
        }

        public static string T_ProductKey_PartturnActuator_3535 {
            get {
                return ResourceManager.GetString("T_ProductKey_PartturnActuator_3535", resourceCulture);
            }
        }

        public static string T_ProductKey_PrimaryReductionGearing_3540 {
            get {
                return ResourceManager.GetString("T_ProductKey_PrimaryReductionGearing_3540", resourceCulture);
            }
        }

        /// <summary>
        /// Upper-case runs inside a key are kept exactly. Resource names are looked up
        /// case-sensitively by default in the standard ResourceManager, so a change of case would
        /// miss the entry.
        /// </summary>
        public static string T_ProductKey_SEMIPACTControls_3533 {
            get {
                return ResourceManager.GetString("T_ProductKey_SEMIPACTControls_3533", resourceCulture);
            }
        }

        public static string T_ProductKey_SlewingGearUnithighPerformanceGearUni_3532 {
            get {
                return ResourceManager.GetString("T_ProductKey_SlewingGearUnithighPerformanceGearUni_3532", resourceCulture);
            }
        }

        public static string T_ProductKey_SpecialGearbox_3539 {
            get {
                return ResourceManager.GetString("T_ProductKey_SpecialGearbox_3539", resourceCulture);
            }
        }

        public static string T_ProductKey_SpurGearbox_3536 {
            get {
                return ResourceManager.GetString("T_ProductKey_SpurGearbox_3536", resourceCulture);
            }
        }

        public static string T_ProductKey_Variomatic_3538 {
            get {
                return ResourceManager.GetString("T_ProductKey_Variomatic_3538", resourceCulture);
            }
        }

        public static string T_ProductKey_WormGearboxWithBase_3527 {
            get {
                return ResourceManager.GetString("T_ProductKey_WormGearboxWithBase_3527", resourceCulture);
            }
        }

        public static string T_ProductKey_WormGearbox_3528 {
            get {
                return ResourceManager.GetString("T_ProductKey_WormGearbox_3528", resourceCulture);
            }
        }

        /// <summary>
        /// The Profibus properties follow the same single-lookup pattern. None of them touches a
        /// bus or device. They only return display text for whoever reads them.
        /// </summary>
        public static string T_ProfibusMonitorDevice_ConnectWithConfigInputsOutputs {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorDevice_ConnectWithConfigInputsOutputs", resourceCulture);
            }
        }

        public static string T_ProfibusMonitorWindowViewModel_ActuatorDetectionFinished {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_ActuatorDetectionFinished", resourceCulture);
            }
        }

        public static string T_ProfibusMonitorWindowViewModel_DetectingActuatorsStarted {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_DetectingActuatorsStarted", resourceCulture);
            }
        }

        /// <summary>
        /// No formatting happens here. The stored text comes back as is, and any value to be placed
        /// into it has to be combined by the caller.
        /// </summary>
        public static string T_ProfibusMonitorWindowViewModel_LookingForDeviceValuesOfAddress {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_LookingForDeviceValuesOfAddress", resourceCulture);
            }
        }

        public static string T_ProfibusMonitorWindowViewModel_NoPofibusDeviceFound {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_NoPofibusDeviceFound", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal and the property name are spelled identically here as well. Renaming
        /// only the property to a different spelling would break the lookup, even though the code
        /// still compiles.
        /// </summary>
        public static string T_ProfibusMonitorWindowViewModel_ProbusDevicesAreSearchedCurrentAddress {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_ProbusDevicesAreSearchedCurrentAddress", resourceCulture);
            }
        }

        public static string T_ProfibusMonitorWindowViewModel_ProfibusCommunicationIsStarted {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_ProfibusCommunicationIsStarted", resourceCulture);
            }
        }

        /// <summary>
        /// Like the neighbouring entries, this returns plain text. Composing a message with extra
        /// details is left entirely to the code that reads it.
        /// </summary>
        public static string T_ProfibusMonitorWindowViewModel_ProfibusDeviceFoundAt {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_ProfibusDeviceFoundAt", resourceCulture);
            }
        }

        public static string T_ProfibusMonitorWindowViewModel_ProfibusDevicesAreSearchedPleaseWait {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindowViewModel_ProfibusDevicesAreSearchedPleaseWait", resourceCulture);
            }
        }

        public static string T_ProfibusMonitorWindow_LoadGSDFile {
            get {
                return ResourceManager.GetString("T_ProfibusMonitorWindow_LoadGSDFile", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Bit_629 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Bit_629", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Byte_625 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Byte_625", resourceCulture);
            }
        }

        /// <summary>
        /// Property names with a number and without a number can coexist under one prefix. Each
        /// getter reads only the single key written in its own body.
        /// </summary>
        public static string T_ProfibusMonitor_ChangeMasterParameters_640 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ChangeMasterParameters_640", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ChangeSlaveParameter_4041 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ChangeSlaveParameter_4041", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ChangeToOperationStateCLEARIsOnl_1254 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ChangeToOperationStateCLEARIsOnl_1254", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ChangeToOperationStateOPERATEIsO_1255 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ChangeToOperationStateOPERATEIsO_1255", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Clear_618 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Clear_618", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Configuration_672 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Configuration_672", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Data0_622 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Data0_622", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Failure_1244 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Failure_1244", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_GCClear_620 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_GCClear_620", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_GCSet_621 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_GCSet_621", resourceCulture);
            }
        }

        /// <summary>
        /// An error message is fetched the same way as a label. If the entry is missing, the
        /// standard ResourceManager returns null, so code that shows this text should be ready for
        /// null.
        /// </summary>
        public static string T_ProfibusMonitor_GSDFileCouldNotBeLoaded_655 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_GSDFileCouldNotBeLoaded_655", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_GSDFileLoadingIsOnlyPossibleIfAS_1256 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_GSDFileLoadingIsOnlyPossibleIfAS_1256", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_GSDLoaded_653 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_GSDLoaded_653", resourceCulture);
            }
        }

        /// <summary>
        /// This returns only the stored label. The getter computes no value and reads nothing but
        /// the resource entry.
        /// </summary>
        public static string T_ProfibusMonitor_GSDVersion_1247 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_GSDVersion_1247", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_IdentNumber_627 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_IdentNumber_627", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_IfTheNewSOFTIGProfibusAdapterPBp_4055 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_IfTheNewSOFTIGProfibusAdapterPBp_4055", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_LoadingGSDFile_641 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_LoadingGSDFile_641", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_NoConfigurationSelected_638 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_NoConfigurationSelected_638", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_OFF_669 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_OFF_669", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Operate_619 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Operate_619", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ProcessRepresentationIN_624 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ProcessRepresentationIN_624", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ProcessRepresentationOUT_623 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ProcessRepresentationOUT_623", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ProfibusAddress {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ProfibusAddress", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ProfibusDP_616 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ProfibusDP_616", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_ProfibusMonitorIsTerminatedDueTo_4050 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_ProfibusMonitorIsTerminatedDueTo_4050", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_SearchForProfibusDevices {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_SearchForProfibusDevices", resourceCulture);
            }
        }

        public static string T_ProfibusMonitor_Stop_617 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor_Stop_617", resourceCulture);
            }
        }

        /// <summary>
        /// The double underscore is part of the key. The segment between the prefix and the number
        /// is empty, so both the name and the literal must keep both underscores to match.
        /// </summary>
        public static string T_ProfibusMonitor__654 {
            get {
                return ResourceManager.GetString("T_ProfibusMonitor__654", resourceCulture);
            }
        }

        public static string T_ProfibusSettingsView_LoadDefaultSettings {
            get {
                return ResourceManager.GetString("T_ProfibusSettingsView_LoadDefaultSettings", resourceCulture);
            }
        }

        public static string T_ProfibusSettingsView_ProfibusSettings {
            get {
                return ResourceManager.GetString("T_ProfibusSettingsView_ProfibusSettings", resourceCulture);
            }
        }

        /// <summary>
        /// The key has no section between T_ and the text beyond its own words. The getter treats
        /// such keys no differently from the longer, sectioned ones.
        /// </summary>
        public static string T_ProfoxChangeOperationMode_Remote {
            get {
                return ResourceManager.GetString("T_ProfoxChangeOperationMode_Remote", resourceCulture);
            }
        }

        /// <summary>
        /// This key has a single segment after T_. The lookup does not depend on any prefix or
        /// section structure, only on the exact string.
        /// </summary>
        public static string T_ProfoxOperationModeChanged {
            get {
                return ResourceManager.GetString("T_ProfoxOperationModeChanged", resourceCulture);
            }
        }

        /// <summary>
        /// The ProgressDialog properties are looked up one by one each time they are read. A dialog
        /// that reads them once at start-up keeps those texts until it reads them again.
        /// </summary>
        public static string T_ProgressDialog_Aborted_408 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Aborted_408", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Accept_410 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Accept_410", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Comment_401 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Comment_401", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Datetime_406 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Datetime_406", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Delete_405 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Delete_405", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Event_390 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Event_390", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Incorrect_409 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Incorrect_409", resourceCulture);
            }
        }

        /// <summary>
        /// Status words such as this one are separate entries from the dialog's headings. Each is
        /// fetched on demand and is unrelated to any progress state.
        /// </summary>
        public static string T_ProgressDialog_Result_400 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Result_400", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Successful_407 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Successful_407", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Target_398 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Target_398", resourceCulture);
            }
        }

        public static string T_ProgressDialog_TotalProgress_399 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_TotalProgress_399", resourceCulture);
            }
        }

        public static string T_ProgressDialog_TransmittingFile_397 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_TransmittingFile_397", resourceCulture);
            }
        }

        public static string T_ProgressDialog_Transmit_404 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_Transmit_404", resourceCulture);
            }
        }

        public static string T_ProgressDialog_UpdateStatus_396 {
            get {
                return ResourceManager.GetString("T_ProgressDialog_UpdateStatus_396", resourceCulture);
            }
        }

        /// <summary>
        /// The question text and its title are two keys read by two getters. Showing them together
        /// needs two reads, and both use the same resourceCulture.
        /// </summary>
        public static string T_QuestionOpenGeneratedPdfFile {
            get {
                return ResourceManager.GetString("T_QuestionOpenGeneratedPdfFile", resourceCulture);
            }
        }

        public static string T_QuestionOpenGeneratedPdfFileTitle {
            get {
                return ResourceManager.GetString("T_QuestionOpenGeneratedPdfFileTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The getter only supplies the wording of the question. Showing it and acting on the
        /// answer take place outside this class.
        /// </summary>
        public static string T_QuestionReadConfiguration {
            get {
                return ResourceManager.GetString("T_QuestionReadConfiguration", resourceCulture);
            }
        }

        public static string T_QuickActions {
            get {
                return ResourceManager.GetString("T_QuickActions", resourceCulture);
            }
        }

        public static string T_RecentConnections {
            get {
                return ResourceManager.GetString("T_RecentConnections", resourceCulture);
            }
        }

        public static string T_ReconnectionNotSuccessful {
            get {
                return ResourceManager.GetString("T_ReconnectionNotSuccessful", resourceCulture);
            }
        }

        public static string T_Record {
            get {
                return ResourceManager.GetString("T_Record", resourceCulture);
            }
        }

        public static string T_Region {
            get {
                return ResourceManager.GetString("T_Region", resourceCulture);
            }
        }

        /// <summary>
        /// The RegisterActuatorInCrm entries are independent keys that share a prefix. Adding a new
        /// type label means adding a new key together with a getter whose literal matches it
        /// exactly.
        /// </summary>
        public static string T_RegisterActuatorInCrm_ConfirmTitle {
            get {
                return ResourceManager.GetString("T_RegisterActuatorInCrm_ConfirmTitle", resourceCulture);
            }
        }

        public static string T_RegisterActuatorInCrm_RegisterForTitle {
            get {
                return ResourceManager.GetString("T_RegisterActuatorInCrm_RegisterForTitle", resourceCulture);
            }
        }

        public static string T_RegisterActuatorInCrm_TypeMaintenance {
            get {
                return ResourceManager.GetString("T_RegisterActuatorInCrm_TypeMaintenance", resourceCulture);
            }
        }

        public static string T_RegisterActuatorInCrm_TypeRegister {
            get {
                return ResourceManager.GetString("T_RegisterActuatorInCrm_TypeRegister", resourceCulture);
            }
        }

        public static string T_RegisterActuatorInCrm_TypeRetrofit {
            get {
                return ResourceManager.GetString("T_RegisterActuatorInCrm_TypeRetrofit", resourceCulture);
            }
        }

        /// <summary>
        /// The RegistrationScreen properties return labels and messages for the same screen. Each
        /// still performs its own lookup, and none of them validates input.
        /// </summary>
        public static string T_RegistrationScreen_AnErrorOccurredRegistrationFa_3369 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_AnErrorOccurredRegistrationFa_3369", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CityIncomplete_3362 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CityIncomplete_3362", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_City_3335 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_City_3335", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CompanyDetails_3328 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CompanyDetails_3328", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CompanyNameIncomplete_3359 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CompanyNameIncomplete_3359", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CompanyName_3330 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CompanyName_3330", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CountryIncomplete_3363 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CountryIncomplete_3363", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Country_3336 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Country_3336", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CreateAccount_3356 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CreateAccount_3356", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CreateNewUserAccount_3327 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CreateNewUserAccount_3327", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_CustomerNo_3331 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_CustomerNo_3331", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_DisplayPrivacyPolicy_3663 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_DisplayPrivacyPolicy_3663", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Email_3341 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Email_3341", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_FirstNameIncomplete_3364 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_FirstNameIncomplete_3364", resourceCulture);
            }
        }

        /// <summary>
        /// FirstName_3339 and FirstName_3352 are distinct keys and can hold different texts. Code
        /// must pick the one it means, because the two are not interchangeable.
        /// </summary>
        public static string T_RegistrationScreen_FirstName_3339 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_FirstName_3339", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second FirstName entry. Only its number differs from the key above, and that
        /// number alone decides which entry is read.
        /// </summary>
        public static string T_RegistrationScreen_FirstName_3352 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_FirstName_3352", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_IHaveReadThePrivacyPolicyAndA_3664 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_IHaveReadThePrivacyPolicyAndA_3664", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_IHaveReadTheTermsOfUseAndAcce_3346 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_IHaveReadTheTermsOfUseAndAcce_3346", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_IncompleteInput_3357 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_IncompleteInput_3357", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_LastNameIncomplete_3365 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_LastNameIncomplete_3365", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_LastName_3340 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_LastName_3340", resourceCulture);
            }
        }

        /// <summary>
        /// LastName_3353 is paired with LastName_3340 in the same way as the two FirstName keys.
        /// Each reads its own entry.
        /// </summary>
        public static string T_RegistrationScreen_LastName_3353 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_LastName_3353", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing in this getter checks a length. The 8 is only a character of the key, so any
        /// change to the wording has to be made in the resource entry, not here.
        /// </summary>
        public static string T_RegistrationScreen_MinLength8Characters_3354 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_MinLength8Characters_3354", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Mr_3348 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Mr_3348", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Ms_3349 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Ms_3349", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Name_3338 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Name_3338", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_NotSpecified_3350 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_NotSpecified_3350", resourceCulture);
            }
        }

        /// <summary>
        /// NotSpecified_3350 and NotSpecified_3351 are separate entries. A translation updated in
        /// one is not copied to the other.
        /// </summary>
        public static string T_RegistrationScreen_NotSpecified_3351 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_NotSpecified_3351", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_NoValidPasswordSpecifiedAMini_3367 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_NoValidPasswordSpecifiedAMini_3367", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_PasswordAndPasswordRepetition_3368 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_PasswordAndPasswordRepetition_3368", resourceCulture);
            }
        }

        /// <summary>
        /// Only a label text is read here. No user input passes through these getters.
        /// </summary>
        public static string T_RegistrationScreen_Password_3343 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Password_3343", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_PersonalInformation_3329 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_PersonalInformation_3329", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Phone_4011 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Phone_4011", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_RegistrationFailed_3370 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_RegistrationFailed_3370", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_RegistrationInProgress_3374 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_RegistrationInProgress_3374", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_RegistrationSuccessful_3371 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_RegistrationSuccessful_3371", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Registration_3326 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Registration_3326", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_RepeatPassword_3344 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_RepeatPassword_3344", resourceCulture);
            }
        }

        /// <summary>
        /// RepeatPassword_3344 and RepeatPassword_3355 resolve to two different entries, even
        /// though their names differ only in the number.
        /// </summary>
        public static string T_RegistrationScreen_RepeatPassword_3355 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_RepeatPassword_3355", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_RequiredFields_3345 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_RequiredFields_3345", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_ShowTermsOfUse_3347 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_ShowTermsOfUse_3347", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_StreetIncomplete_3360 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_StreetIncomplete_3360", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Street_3332 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Street_3332", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_TheIndicatedEmailAddressIsInv_3366 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_TheIndicatedEmailAddressIsInv_3366", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_TheUserAccountWithTheSpecifie_3373 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_TheUserAccountWithTheSpecifie_3373", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_Title_3337 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_Title_3337", resourceCulture);
            }
        }

        /// <summary>
        /// A success message is read like any other entry. Which of the success and failure texts
        /// to show is decided by the caller, not by this getter.
        /// </summary>
        public static string T_RegistrationScreen_YouHaveSuccessfullyRegistered_3372 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_YouHaveSuccessfullyRegistered_3372", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_YouMustAcceptThePrivacyPolicy_3665 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_YouMustAcceptThePrivacyPolicy_3665", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_YouMustAcceptTheTermsOfUseToP_3358 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_YouMustAcceptTheTermsOfUseToP_3358", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_ZipCodeCity_3333 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_ZipCodeCity_3333", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_ZipCodeIncomplete_3361 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_ZipCodeIncomplete_3361", resourceCulture);
            }
        }

        public static string T_RegistrationScreen_ZipCode_3334 {
            get {
                return ResourceManager.GetString("T_RegistrationScreen_ZipCode_3334", resourceCulture);
            }
        }

        /// <summary>
        /// Short keys without a section prefix are looked up exactly like the long ones. A short
        /// name does not make the key any less exact to match.
        /// </summary>
        public static string T_Reject {
            get {
                return ResourceManager.GetString("T_Reject", resourceCulture);
            }
        }

        public static string T_RememberLastDirectory {
            get {
                return ResourceManager.GetString("T_RememberLastDirectory", resourceCulture);
            }
        }

        /// <summary>
        /// The description and the label above are two entries read separately. A caller that needs
        /// both pays for two lookups.
        /// </summary>
        public static string T_RememberLastDirectoryDescription {
            get {
                return ResourceManager.GetString("T_RememberLastDirectoryDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The RemoteControlDialogViewModel properties only supply dialog texts. None of them
        /// performs any control action, and reading them has no effect on any device.
        /// </summary>
        public static string T_RemoteControlDialogViewModel_ActivationOfEndPosClose {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_ActivationOfEndPosClose", resourceCulture);
            }
        }

        public static string T_RemoteControlDialogViewModel_ActivationOfEndPosOpen {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_ActivationOfEndPosOpen", resourceCulture);
            }
        }

        /// <summary>
        /// This long key is written out in full, without truncation or number. The literal must
        /// stay exactly this long for the lookup to match.
        /// </summary>
        public static string T_RemoteControlDialogViewModel_BecauseOfIncompatibleConfigNoEndPosSettingsPossible {
            get {
                return ResourceManager.GetString("T_RemoteControlDialogViewModel_BecauseOfIncompatibleConfigNoEndPosSettingsPossible", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device (name prefix of a found bus device).
        /// </summary>
        public static string Device {
            // Unlike the T_-prefixed entries, this one is looked up under the bare key Device. As
            // in the others, the property name and the key match exactly.
            get {
                // The result depends on resourceCulture in the same way as every other getter
                // here. The text described in the summary is only the form the entry takes for
                // whichever culture is in effect.
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
    }
}
