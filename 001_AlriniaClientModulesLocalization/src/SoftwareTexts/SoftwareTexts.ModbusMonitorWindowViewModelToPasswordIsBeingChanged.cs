/*
 * Supplies localized interface texts as static, get-only string properties. Each property passes
 * one fixed key and resourceCulture to ResourceManager.GetString and returns the result unchanged.
 * Nothing is cached, so every read performs a fresh lookup that uses the value resourceCulture
 * holds at that moment. The properties use only those two members and never call one another, so
 * they can be read independently and in any order. To add a text, add one more property of the
 * same shape whose key also exists in the resource data.
 */
namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts
{
	public partial class SoftwareTexts
	{
		/// <summary>
		/// The literal passed to GetString repeats the property name character for character, and
		/// the lookup matches that string exactly. Renaming only the property keeps the old key.
		/// Editing only the literal points the property at a different resource entry. A rename
		/// therefore has to change the property name, the literal and the entry in the resource
		/// data together.
		/// </summary>
		public static string T_ModbusMonitorWindowViewModel_ModbusDevicesAreSearchedCurrentAddress
		{
			// With the standard System.Resources.ResourceManager, a null resourceCulture means the
			// current UI culture. A culture that lacks its own entry falls back to its parent:
			// under de-AT, the lookup tries de-AT first, then de, then the neutral resources. A
			// key missing from that whole chain yields null, and this getter hands the null
			// straight to the caller.
			get { return ResourceManager.GetString("T_ModbusMonitorWindowViewModel_ModbusDevicesAreSearchedCurrentAddress", resourceCulture); }
		}

		public static string T_ModbusMonitorWindowViewModel_ModbusDevicesAreSearchedPleaseWait
		{
			// The text is returned without a null or empty check. A caller that formats,
			// concatenates or measures it must handle a null result itself.
			get { return ResourceManager.GetString("T_ModbusMonitorWindowViewModel_ModbusDevicesAreSearchedPleaseWait", resourceCulture); }
		}

		/// <summary>
		/// The getter builds no text of its own. All wording and punctuation come from the resource
		/// entry, so changing what the user sees means editing the resource data, not this
		/// property.
		/// </summary>
		public static string T_ModbusMonitorWindowViewModel_NoModbusDeviceFoundAtAddress
		{
			get { return ResourceManager.GetString("T_ModbusMonitorWindowViewModel_NoModbusDeviceFoundAtAddress", resourceCulture); }
		}

		/// <summary>
		/// The underscore-separated segments exist only for human readers. GetString treats each
		/// key as one flat string, so T_ModbusMonitorWindow_Index shares no grouping or fallback
		/// with the T_ModbusMonitor_ keys that follow.
		/// </summary>
		public static string T_ModbusMonitorWindow_Index
		{
			get { return ResourceManager.GetString("T_ModbusMonitorWindow_Index", resourceCulture); }
		}

		public static string T_ModbusMonitorWindow_StartCommunication
		{
			get { return ResourceManager.GetString("T_ModbusMonitorWindow_StartCommunication", resourceCulture); }
		}

		public static string T_ModbusMonitorWindow_StopCommunication
		{
			get { return ResourceManager.GetString("T_ModbusMonitorWindow_StopCommunication", resourceCulture); }
		}

		/// <summary>
		/// The numeric suffix is part of the key. Asking for T_ModbusMonitor_Activated without _726
		/// would request a different entry, and unless an entry exists under that exact name, the
		/// lookup returns null.
		/// </summary>
		public static string T_ModbusMonitor_Activated_726
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_Activated_726", resourceCulture); }
		}

		public static string T_ModbusMonitor_AdjustProcessImage
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_AdjustProcessImage", resourceCulture); }
		}

		public static string T_ModbusMonitor_Connected
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_Connected", resourceCulture); }
		}

		public static string T_ModbusMonitor_Devices
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_Devices", resourceCulture); }
		}

		public static string T_ModbusMonitor_DeviceTAG
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_DeviceTAG", resourceCulture); }
		}

		public static string T_ModbusMonitor_DeviceType
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_DeviceType", resourceCulture); }
		}

		public static string T_ModbusMonitor_FirmwareVersion
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_FirmwareVersion", resourceCulture); }
		}

		public static string T_ModbusMonitor_InputRegisterNotFound
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_InputRegisterNotFound", resourceCulture); }
		}

		public static string T_ModbusMonitor_ModbusAddress
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_ModbusAddress", resourceCulture); }
		}

		public static string T_ModbusMonitor_ModbusMasterSimulator_727
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_ModbusMasterSimulator_727", resourceCulture); }
		}

		public static string T_ModbusMonitor_NoValidComPortSelected
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_NoValidComPortSelected", resourceCulture); }
		}

		public static string T_ModbusMonitor_OfflineMode
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_OfflineMode", resourceCulture); }
		}

		public static string T_ModbusMonitor_OutputRegisterNotFound
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_OutputRegisterNotFound", resourceCulture); }
		}

		public static string T_ModbusMonitor_Register_724
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_Register_724", resourceCulture); }
		}

		public static string T_ModbusMonitor_SearchForModbusDevices
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_SearchForModbusDevices", resourceCulture); }
		}

		public static string T_ModbusMonitor_SelectedAdapterNotAvailable
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_SelectedAdapterNotAvailable", resourceCulture); }
		}

		public static string T_ModbusMonitor_ShowConnectionSettings
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_ShowConnectionSettings", resourceCulture); }
		}

		public static string T_ModbusMonitor_SlaveAddress_725
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_SlaveAddress_725", resourceCulture); }
		}

		public static string T_ModbusMonitor_U16Constant0
		{
			get { return ResourceManager.GetString("T_ModbusMonitor_U16Constant0", resourceCulture); }
		}

		/// <summary>
		/// A key does not have to name a screen. This one is the T_ prefix and a single word, and
		/// GetString resolves it the same way as the longer keys.
		/// </summary>
		public static string T_ModbusRTU
		{
			get { return ResourceManager.GetString("T_ModbusRTU", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_DialogTitle
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_DialogTitle", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_EndAddress
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_EndAddress", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_ManualSearchMask
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_ManualSearchMask", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_SearchCompleteRange
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_SearchCompleteRange", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_SearchOnlyParticularAddressRange
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_SearchOnlyParticularAddressRange", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_SearchPredefinedAddressRange
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_SearchPredefinedAddressRange", resourceCulture); }
		}

		public static string T_ModbusSearchOptionsWindow_StartAddress
		{
			get { return ResourceManager.GetString("T_ModbusSearchOptionsWindow_StartAddress", resourceCulture); }
		}

		public static string T_ModbusTCP
		{
			get { return ResourceManager.GetString("T_ModbusTCP", resourceCulture); }
		}

		/// <summary>
		/// Active_213 and Active_755 are two separate resource entries even though they share a
		/// word. Their translations may differ, and editing one leaves the other untouched. Binding
		/// a control to the wrong one shows a valid text that may not be the intended one.
		/// </summary>
		public static string T_MonitoringDialog_Active_213
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_Active_213", resourceCulture); }
		}

		public static string T_MonitoringDialog_Active_755
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_Active_755", resourceCulture); }
		}

		public static string T_MonitoringDialog_ALRINIA_212
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_ALRINIA_212", resourceCulture); }
		}

		public static string T_MonitoringDialog_FeedbackSignals_215
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_FeedbackSignals_215", resourceCulture); }
		}

		public static string T_MonitoringDialog_NAMUR_211
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_NAMUR_211", resourceCulture); }
		}

		public static string T_MonitoringDialog_NotActive_756
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_NotActive_756", resourceCulture); }
		}

		public static string T_MonitoringDialog_ProcessData_214
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_ProcessData_214", resourceCulture); }
		}

		/// <summary>
		/// The key breaks off mid-word but is used exactly as written. Completing the word here
		/// without renaming the resource entry would make the lookup return null.
		/// </summary>
		public static string T_MonitoringDialog_SignalDoesNotInitiateSuperordin_754
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_SignalDoesNotInitiateSuperordin_754", resourceCulture); }
		}

		public static string T_MonitoringDialog_SignalInitiatesSuperordinateSig_753
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_SignalInitiatesSuperordinateSig_753", resourceCulture); }
		}

		public static string T_MonitoringDialog_Signals_216
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_Signals_216", resourceCulture); }
		}

		public static string T_MonitoringDialog_StartMonitoring_210
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_StartMonitoring_210", resourceCulture); }
		}

		public static string T_MonitoringDialog_StatusOfSignalUnknown_752
		{
			get { return ResourceManager.GetString("T_MonitoringDialog_StatusOfSignalUnknown_752", resourceCulture); }
		}

		/// <summary>
		/// These getters are static, so no instance of SoftwareTexts is needed. They also have no
		/// setter, so a returned text can change only through a different resourceCulture or
		/// different resource data.
		/// </summary>
		public static string T_MoreTabScreen_AboutALRINIASupport_3679
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_AboutALRINIASupport_3679", resourceCulture); }
		}

		public static string T_MoreTabScreen_ALRINIAAppPrivacyPolicy_3730
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_ALRINIAAppPrivacyPolicy_3730", resourceCulture); }
		}

		public static string T_MoreTabScreen_ALRINIAAppTermsOfUse_3731
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_ALRINIAAppTermsOfUse_3731", resourceCulture); }
		}

		public static string T_MoreTabScreen_FeedbackRelatingToALRINIAApp_3681
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_FeedbackRelatingToALRINIAApp_3681", resourceCulture); }
		}

		public static string T_MoreTabScreen_Feedback_3680
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_Feedback_3680", resourceCulture); }
		}

		public static string T_MoreTabScreen_Imprint_3676
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_Imprint_3676", resourceCulture); }
		}

		public static string T_MoreTabScreen_More_3675
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_More_3675", resourceCulture); }
		}

		public static string T_MoreTabScreen_PrivacyPolicy_3677
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_PrivacyPolicy_3677", resourceCulture); }
		}

		public static string T_MoreTabScreen_TermsOfUse_3678
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_TermsOfUse_3678", resourceCulture); }
		}

		public static string T_MoreTabScreen_YourFeedback_3682
		{
			get { return ResourceManager.GetString("T_MoreTabScreen_YourFeedback_3682", resourceCulture); }
		}

		public static string T_MotorAnalysisDialog_InShownTimeSpanNoAnalysisPossible
		{
			get { return ResourceManager.GetString("T_MotorAnalysisDialog_InShownTimeSpanNoAnalysisPossible", resourceCulture); }
		}

		public static string T_MotorAnalysisDialog_ShortestRunningTime
		{
			get { return ResourceManager.GetString("T_MotorAnalysisDialog_ShortestRunningTime", resourceCulture); }
		}

		/// <summary>
		/// Keys are kept exactly as spelled, including unusual spellings, because the resource
		/// entry is found by this same string. Changing the spelling here alone makes the lookup
		/// return null under every culture.
		/// </summary>
		public static string T_MovingTypeChartViewModel_NoValidReferenceProfiileLoaded
		{
			get { return ResourceManager.GetString("T_MovingTypeChartViewModel_NoValidReferenceProfiileLoaded", resourceCulture); }
		}

		public static string T_MyDevices_AddDevice_3953
		{
			get { return ResourceManager.GetString("T_MyDevices_AddDevice_3953", resourceCulture); }
		}

		public static string T_MyDevices_ALRINIACloudAutoLoginPleaseWait_3946
		{
			get { return ResourceManager.GetString("T_MyDevices_ALRINIACloudAutoLoginPleaseWait_3946", resourceCulture); }
		}

		public static string T_MyDevices_AutoLoginFailedPleaseProceedWithManual_3949
		{
			get { return ResourceManager.GetString("T_MyDevices_AutoLoginFailedPleaseProceedWithManual_3949", resourceCulture); }
		}

		public static string T_MyDevices_ConfirmDelete_4019
		{
			get { return ResourceManager.GetString("T_MyDevices_ConfirmDelete_4019", resourceCulture); }
		}

		public static string T_MyDevices_DeleteDevice_3944
		{
			get { return ResourceManager.GetString("T_MyDevices_DeleteDevice_3944", resourceCulture); }
		}

		public static string T_MyDevices_DeviceIsBeingRemovedFromALRINIACloud_3947
		{
			get { return ResourceManager.GetString("T_MyDevices_DeviceIsBeingRemovedFromALRINIACloud_3947", resourceCulture); }
		}

		public static string T_MyDevices_DisplayAvailableDocuments_3943
		{
			get { return ResourceManager.GetString("T_MyDevices_DisplayAvailableDocuments_3943", resourceCulture); }
		}

		public static string T_MyDevices_DisplayTheDeviceInTheALRINIACloudWebsite_3945
		{
			get { return ResourceManager.GetString("T_MyDevices_DisplayTheDeviceInTheALRINIACloudWebsite_3945", resourceCulture); }
		}

		public static string T_MyDevices_DoYouReallyWantToDeleteTheDeviceDEVICE_4020
		{
			get { return ResourceManager.GetString("T_MyDevices_DoYouReallyWantToDeleteTheDeviceDEVICE_4020", resourceCulture); }
		}

		public static string T_MyDevices_LoadDevicesFromALRINIACloud_3948
		{
			get { return ResourceManager.GetString("T_MyDevices_LoadDevicesFromALRINIACloud_3948", resourceCulture); }
		}

		public static string T_MyDevices_MyALRINIALoudDeviceList_3952
		{
			get { return ResourceManager.GetString("T_MyDevices_MyALRINIALoudDeviceList_3952", resourceCulture); }
		}

		public static string T_MyDevices_SelectActivityForDeviceDEVICE_3938
		{
			get { return ResourceManager.GetString("T_MyDevices_SelectActivityForDeviceDEVICE_3938", resourceCulture); }
		}

		public static string T_MyDevices_UploadFile_3939
		{
			get { return ResourceManager.GetString("T_MyDevices_UploadFile_3939", resourceCulture); }
		}

		public static string T_MyDevices_UploadPicture_3940
		{
			get { return ResourceManager.GetString("T_MyDevices_UploadPicture_3940", resourceCulture); }
		}

		public static string T_NandHealthStateDialog_Header
		{
			get { return ResourceManager.GetString("T_NandHealthStateDialog_Header", resourceCulture); }
		}

		/// <summary>
		/// With the standard ResourceManager, GetString throws if the resource data itself cannot
		/// be located, for example MissingManifestResourceException. This getter does not catch
		/// that exception, so it reaches whatever code reads the property.
		/// </summary>
		public static string T_NeoReaderErrors_AnErrorOccurredWhenDownloadingTh_3518
		{
			get { return ResourceManager.GetString("T_NeoReaderErrors_AnErrorOccurredWhenDownloadingTh_3518", resourceCulture); }
		}

		public static string T_NeoReaderErrors_AnInternalErrorOccurredInTheView_3519
		{
			get { return ResourceManager.GetString("T_NeoReaderErrors_AnInternalErrorOccurredInTheView_3519", resourceCulture); }
		}

		public static string T_NeoReaderErrors_DownloadedClientLicenseIsInvalid_3517
		{
			get { return ResourceManager.GetString("T_NeoReaderErrors_DownloadedClientLicenseIsInvalid_3517", resourceCulture); }
		}

		public static string T_NeoReaderErrors_ThePassedNeoReaderLicenseIsInval_3520
		{
			get { return ResourceManager.GetString("T_NeoReaderErrors_ThePassedNeoReaderLicenseIsInval_3520", resourceCulture); }
		}

		public static string T_NewDots
		{
			get { return ResourceManager.GetString("T_NewDots", resourceCulture); }
		}

		public static string T_NewOperationMode
		{
			get { return ResourceManager.GetString("T_NewOperationMode", resourceCulture); }
		}

		public static string T_NewVersionAvailable_ANewCDTVersionIsAvailable_340
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_ANewCDTVersionIsAvailable_340", resourceCulture); }
		}

		public static string T_NewVersionAvailable_ApplicationUpdate_339
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_ApplicationUpdate_339", resourceCulture); }
		}

		/// <summary>
		/// T_NewVersionAvailable_Cancel_347 and T_Options_Cancel_379 read separate entries. Each
		/// dialog's button label can therefore be translated on its own, and editing one does not
		/// change the other.
		/// </summary>
		public static string T_NewVersionAvailable_Cancel_347
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_Cancel_347", resourceCulture); }
		}

		public static string T_NewVersionAvailable_From_342
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_From_342", resourceCulture); }
		}

		public static string T_NewVersionAvailable_InstalledVersion_343
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_InstalledVersion_343", resourceCulture); }
		}

		public static string T_NewVersionAvailable_Name_341
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_Name_341", resourceCulture); }
		}

		public static string T_NewVersionAvailable_NewVersionAvailable_338
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_NewVersionAvailable_338", resourceCulture); }
		}

		public static string T_NewVersionAvailable_NewVersion_344
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_NewVersion_344", resourceCulture); }
		}

		public static string T_NewVersionAvailable_Ok_346
		{
			get { return ResourceManager.GetString("T_NewVersionAvailable_Ok_346", resourceCulture); }
		}

		/// <summary>
		/// T_No and the similar short keys carry no screen name. Every caller that uses one shares
		/// a single entry, so changing its translation changes it everywhere it is read. The
		/// numbered per-screen keys, such as T_NewVersionAvailable_Ok_346, do not behave this way.
		/// </summary>
		public static string T_No
		{
			get { return ResourceManager.GetString("T_No", resourceCulture); }
		}

		public static string T_NoNewPasswordGiven
		{
			get { return ResourceManager.GetString("T_NoNewPasswordGiven", resourceCulture); }
		}

		public static string T_NoRepetitionOfTheNewPasswordSpecified
		{
			get { return ResourceManager.GetString("T_NoRepetitionOfTheNewPasswordSpecified", resourceCulture); }
		}

		public static string T_NotReadyRemote
		{
			get { return ResourceManager.GetString("T_NotReadyRemote", resourceCulture); }
		}

		public static string T_NumberOfRecentConnection
		{
			get { return ResourceManager.GetString("T_NumberOfRecentConnection", resourceCulture); }
		}

		public static string T_NumberOfRecentConnectionsDescription
		{
			get { return ResourceManager.GetString("T_NumberOfRecentConnectionsDescription", resourceCulture); }
		}

		/// <summary>
		/// T_Accept sits outside the alphabetical run around it. Placement has no effect, because
		/// each property is independent and is bound by name at compile time.
		/// </summary>
		public static string T_Accept
		{
			get { return ResourceManager.GetString("T_Accept", resourceCulture); }
		}

		public static string T_Ok
		{
			get { return ResourceManager.GetString("T_Ok", resourceCulture); }
		}

		public static string T_OpenDots
		{
			get { return ResourceManager.GetString("T_OpenDots", resourceCulture); }
		}

		public static string T_Open_Device_App_Settings
		{
			get { return ResourceManager.GetString("T_Open_Device_App_Settings", resourceCulture); }
		}

		public static string T_OperationIsBeingCanceled
		{
			get { return ResourceManager.GetString("T_OperationIsBeingCanceled", resourceCulture); }
		}

		/// <summary>
		/// A caller that stores the returned text in a field keeps the language that was in effect
		/// at the time of the read. To show a new language after resourceCulture changes, the
		/// property has to be read again.
		/// </summary>
		public static string T_Options
		{
			get { return ResourceManager.GetString("T_Options", resourceCulture); }
		}

		public static string T_OptionsDots
		{
			get { return ResourceManager.GetString("T_OptionsDots", resourceCulture); }
		}

		public static string T_Options_AutoReadConfigurationAfterConnectionIsInitialized
		{
			get { return ResourceManager.GetString("T_Options_AutoReadConfigurationAfterConnectionIsInitialized", resourceCulture); }
		}

		public static string T_Options_Cancel_379
		{
			get { return ResourceManager.GetString("T_Options_Cancel_379", resourceCulture); }
		}

		public static string T_Options_Ok_378
		{
			get { return ResourceManager.GetString("T_Options_Ok_378", resourceCulture); }
		}

		public static string T_Options_Options_375
		{
			get { return ResourceManager.GetString("T_Options_Options_375", resourceCulture); }
		}

		/// <summary>
		/// City_3559 and City_3565 are distinct entries, as are the other paired OrderDetails keys
		/// for Name, Street, ZipCode and Country. Swapping the suffixes between two of these
		/// properties would swap the entries they read, and the compiler would report no error.
		/// </summary>
		public static string T_OrderDetails_City_3559
		{
			get { return ResourceManager.GetString("T_OrderDetails_City_3559", resourceCulture); }
		}

		public static string T_OrderDetails_City_3565
		{
			get { return ResourceManager.GetString("T_OrderDetails_City_3565", resourceCulture); }
		}

		public static string T_OrderDetails_Contact_3569
		{
			get { return ResourceManager.GetString("T_OrderDetails_Contact_3569", resourceCulture); }
		}

		public static string T_OrderDetails_Country_3560
		{
			get { return ResourceManager.GetString("T_OrderDetails_Country_3560", resourceCulture); }
		}

		public static string T_OrderDetails_Country_3566
		{
			get { return ResourceManager.GetString("T_OrderDetails_Country_3566", resourceCulture); }
		}

		public static string T_OrderDetails_CustomerNo_3555
		{
			// Each read repeats the lookup. Code that needs the same text many times, for example
			// once per row across 1000 rows, can read it once into a local variable and reuse it.
			get { return ResourceManager.GetString("T_OrderDetails_CustomerNo_3555", resourceCulture); }
		}

		public static string T_OrderDetails_CustomerOperator_3570
		{
			get { return ResourceManager.GetString("T_OrderDetails_CustomerOperator_3570", resourceCulture); }
		}

		public static string T_OrderDetails_Customer_3554
		{
			get { return ResourceManager.GetString("T_OrderDetails_Customer_3554", resourceCulture); }
		}

		public static string T_OrderDetails_DeliveryAddress_3561
		{
			get { return ResourceManager.GetString("T_OrderDetails_DeliveryAddress_3561", resourceCulture); }
		}

		public static string T_OrderDetails_Name_3556
		{
			get { return ResourceManager.GetString("T_OrderDetails_Name_3556", resourceCulture); }
		}

		public static string T_OrderDetails_Name_3562
		{
			get { return ResourceManager.GetString("T_OrderDetails_Name_3562", resourceCulture); }
		}

		public static string T_OrderDetails_OrderDate_3567
		{
			get { return ResourceManager.GetString("T_OrderDetails_OrderDate_3567", resourceCulture); }
		}

		/// <summary>
		/// The text segment may repeat the screen segment, as OrderDetails does here. The key is
		/// still one plain string and needs no special handling.
		/// </summary>
		public static string T_OrderDetails_OrderDetails_3551
		{
			get { return ResourceManager.GetString("T_OrderDetails_OrderDetails_3551", resourceCulture); }
		}

		public static string T_OrderDetails_OrderNo_3553
		{
			get { return ResourceManager.GetString("T_OrderDetails_OrderNo_3553", resourceCulture); }
		}

		public static string T_OrderDetails_Order_3552
		{
			get { return ResourceManager.GetString("T_OrderDetails_Order_3552", resourceCulture); }
		}

		public static string T_OrderDetails_RefNo_3568
		{
			get { return ResourceManager.GetString("T_OrderDetails_RefNo_3568", resourceCulture); }
		}

		public static string T_OrderDetails_Street_3557
		{
			get { return ResourceManager.GetString("T_OrderDetails_Street_3557", resourceCulture); }
		}

		public static string T_OrderDetails_Street_3563
		{
			get { return ResourceManager.GetString("T_OrderDetails_Street_3563", resourceCulture); }
		}

		public static string T_OrderDetails_ZipCode_3558
		{
			get { return ResourceManager.GetString("T_OrderDetails_ZipCode_3558", resourceCulture); }
		}

		public static string T_OrderDetails_ZipCode_3564
		{
			get { return ResourceManager.GetString("T_OrderDetails_ZipCode_3564", resourceCulture); }
		}

		public static string T_OriginOfValueToTextConverter_IFAXPAS
		{
			get { return ResourceManager.GetString("T_OriginOfValueToTextConverter_IFAXPAS", resourceCulture); }
		}

		public static string T_OriginOfValueToTextConverter_NotInitialized
		{
			get { return ResourceManager.GetString("T_OriginOfValueToTextConverter_NotInitialized", resourceCulture); }
		}

		/// <summary>
		/// DataObjectStatusDevice, and Convert_Benutzereingabe below it, have no T_ prefix. The
		/// prefix is only a naming habit, and GetString needs nothing more than an exact match of
		/// the string.
		/// </summary>
		public static string DataObjectStatusDevice
		{
			get { return ResourceManager.GetString("DataObjectStatusDevice", resourceCulture); }
		}

		public static string Convert_Benutzereingabe
		{
			get { return ResourceManager.GetString("Convert_Benutzereingabe", resourceCulture); }
		}

		public static string T_PageCounter
		{
			get { return ResourceManager.GetString("T_PageCounter", resourceCulture); }
		}

		public static string T_PageViewDialog_Backward_267
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Backward_267", resourceCulture); }
		}

		public static string T_PageViewDialog_Close_275
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Close_275", resourceCulture); }
		}

		public static string T_PageViewDialog_FirstPage_270
		{
			get { return ResourceManager.GetString("T_PageViewDialog_FirstPage_270", resourceCulture); }
		}

		public static string T_PageViewDialog_Forward_268
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Forward_268", resourceCulture); }
		}

		public static string T_PageViewDialog_LastPage_271
		{
			get { return ResourceManager.GetString("T_PageViewDialog_LastPage_271", resourceCulture); }
		}

		public static string T_PageViewDialog_PageView_273
		{
			get { return ResourceManager.GetString("T_PageViewDialog_PageView_273", resourceCulture); }
		}

		/// <summary>
		/// Properties that look like duplicates, such as PageView_273 and PageView_276, are allowed
		/// because the numeric suffix makes each identifier unique. Without the suffix, the two
		/// declarations would clash and the class would not compile.
		/// </summary>
		public static string T_PageViewDialog_PageView_276
		{
			get { return ResourceManager.GetString("T_PageViewDialog_PageView_276", resourceCulture); }
		}

		public static string T_PageViewDialog_Parameter_277
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Parameter_277", resourceCulture); }
		}

		public static string T_PageViewDialog_Print_269
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Print_269", resourceCulture); }
		}

		public static string T_PageViewDialog_Save_274
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Save_274", resourceCulture); }
		}

		public static string T_PageViewDialog_Value_278
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Value_278", resourceCulture); }
		}

		public static string T_PageViewDialog_Zoom_272
		{
			get { return ResourceManager.GetString("T_PageViewDialog_Zoom_272", resourceCulture); }
		}

		public static string T_ParameterControl_WriteAllParameters
		{
			get { return ResourceManager.GetString("T_ParameterControl_WriteAllParameters", resourceCulture); }
		}

		public static string T_ParameterControl_WriteChangedParameters
		{
			get { return ResourceManager.GetString("T_ParameterControl_WriteChangedParameters", resourceCulture); }
		}

		public static string T_Parameterisation_CollapseMenuBranch
		{
			get { return ResourceManager.GetString("T_Parameterisation_CollapseMenuBranch", resourceCulture); }
		}

		public static string T_Parameterisation_ExpandMenuBranch
		{
			get { return ResourceManager.GetString("T_Parameterisation_ExpandMenuBranch", resourceCulture); }
		}

		/// <summary>
		/// Suffix numbers do not follow declaration order: AllTo0 carries 3755 and AllTo1 carries
		/// 3754. Reordering or renumbering these properties therefore gives no cue about which
		/// entry each one reads; only the literal key decides that.
		/// </summary>
		public static string T_ParameterTable_AllTo0_3755
		{
			get { return ResourceManager.GetString("T_ParameterTable_AllTo0_3755", resourceCulture); }
		}

		public static string T_ParameterTable_AllTo1_3754
		{
			get { return ResourceManager.GetString("T_ParameterTable_AllTo1_3754", resourceCulture); }
		}

		public static string T_ParameterTable_DefaultValue_428
		{
			get { return ResourceManager.GetString("T_ParameterTable_DefaultValue_428", resourceCulture); }
		}

		public static string T_ParameterTable_Default_3756
		{
			get { return ResourceManager.GetString("T_ParameterTable_Default_3756", resourceCulture); }
		}

		public static string T_ParameterTable_Max_101
		{
			get { return ResourceManager.GetString("T_ParameterTable_Max_101", resourceCulture); }
		}

		public static string T_ParameterTable_MenuID_72
		{
			get { return ResourceManager.GetString("T_ParameterTable_MenuID_72", resourceCulture); }
		}

		public static string T_ParameterTable_Min_102
		{
			get { return ResourceManager.GetString("T_ParameterTable_Min_102", resourceCulture); }
		}

		public static string T_ParameterTable_ParameterID_73
		{
			get { return ResourceManager.GetString("T_ParameterTable_ParameterID_73", resourceCulture); }
		}

		public static string T_ParameterTable_Parameter_74
		{
			get { return ResourceManager.GetString("T_ParameterTable_Parameter_74", resourceCulture); }
		}

		public static string T_ParameterTable_Status_75
		{
			get { return ResourceManager.GetString("T_ParameterTable_Status_75", resourceCulture); }
		}

		public static string T_ParameterTable_TextID_77
		{
			get { return ResourceManager.GetString("T_ParameterTable_TextID_77", resourceCulture); }
		}

		public static string T_ParameterTable_Unit_76
		{
			get { return ResourceManager.GetString("T_ParameterTable_Unit_76", resourceCulture); }
		}

		public static string T_ParameterTable_Value_71
		{
			get { return ResourceManager.GetString("T_ParameterTable_Value_71", resourceCulture); }
		}

		public static string T_ParameterViewModel_DeviceConfiguration
		{
			get { return ResourceManager.GetString("T_ParameterViewModel_DeviceConfiguration", resourceCulture); }
		}

		public static string T_ParameterViewModel_ErrorDuringConfigRead
		{
			get { return ResourceManager.GetString("T_ParameterViewModel_ErrorDuringConfigRead", resourceCulture); }
		}

		public static string T_ParameterViewModel_ExecuteAction
		{
			get { return ResourceManager.GetString("T_ParameterViewModel_ExecuteAction", resourceCulture); }
		}

		public static string T_ParameterViewModel_ParameterAreWritten
		{
			get { return ResourceManager.GetString("T_ParameterViewModel_ParameterAreWritten", resourceCulture); }
		}

		public static string T_ParameterViewModel_ShallActionBeExecuted
		{
			get { return ResourceManager.GetString("T_ParameterViewModel_ShallActionBeExecuted", resourceCulture); }
		}

		public static string T_ParameterViewModel_TheActionCouldntBeExecuted
		{
			get { return ResourceManager.GetString("T_ParameterViewModel_TheActionCouldntBeExecuted", resourceCulture); }
		}

		public static string T_ParametrizationNotAllowedInOperationModeRemote
		{
			get { return ResourceManager.GetString("T_ParametrizationNotAllowedInOperationModeRemote", resourceCulture); }
		}

		public static string T_Parametrization_WrongOperationMode
		{
			get { return ResourceManager.GetString("T_Parametrization_WrongOperationMode", resourceCulture); }
		}

		/// <summary>
		/// The password criteria getters return texts only. No password rule is evaluated here, and
		/// nothing in these properties ties a text to any particular check.
		/// </summary>
		public static string T_PasswordCriteriaDigitNumber
		{
			get { return ResourceManager.GetString("T_PasswordCriteriaDigitNumber", resourceCulture); }
		}

		public static string T_PasswordCriteriaMatch
		{
			get { return ResourceManager.GetString("T_PasswordCriteriaMatch", resourceCulture); }
		}

		public static string T_PasswordCriteriaMinimalLength
		{
			get { return ResourceManager.GetString("T_PasswordCriteriaMinimalLength", resourceCulture); }
		}

		public static string T_PasswordCriteriaSpecialCharacter
		{
			get { return ResourceManager.GetString("T_PasswordCriteriaSpecialCharacter", resourceCulture); }
		}

		public static string T_PasswordCriteriaUpperCaseLetter
		{
			get { return ResourceManager.GetString("T_PasswordCriteriaUpperCaseLetter", resourceCulture); }
		}

		/// <summary>
		/// The final getter has the same shape as the others. Its key must exist in the resource
		/// data for at least the neutral culture; otherwise reads return null under every culture.
		/// </summary>
		public static string T_PasswordIsBeingChanged
		{
			get { return ResourceManager.GetString("T_PasswordIsBeingChanged", resourceCulture); }
		}
	}
}
