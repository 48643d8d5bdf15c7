/*
 * Caches localized event log captions in static string properties so event classes such as
 * SetEndPositionEvent can read them without repeated lookups. Init stores the alternative text
 * type once and fills all properties through UpdateTexts. Each property comes either straight from
 * a SoftwareTexts property or from a data-object text fetched by id through GetText, which depends
 * on the stored alternative text type. Until UpdateTexts has run, every property is null, so Init
 * must be called before any event text is built.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using TextType = Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
	public static class TextHelper
	{
		/// <summary>
		/// Set once by Init and passed to every GetText lookup; before Init it holds the enum's
		/// default value.
		/// </summary>
		private static AlternativeTextType _altTextType;
		/// <summary>
		/// Public getters with private setters: only UpdateTexts assigns these, so callers read the
		/// values taken at the last update.
		/// </summary>
		public static string Stroke { get; private set; }
		public static string System1 { get; private set; }
		public static string User { get; private set; }
		public static string Open { get; private set; }
		public static string Close { get; private set; }
		public static string EndpositionOpen { get; private set; }
		public static string EndpositionClosed { get; private set; }
		public static string Characteristics { get; private set; }
		public static string NumberText { get; private set; }
		public static string TypeOfCharacteristic { get; private set; }
		public static string MessageCodeResetCharacteristics { get; private set; }
		public static string MessageCodePowerOn { get; private set; }
		public static string MessageCodeMaintanReset { get; private set; }
		public static string MessageCodeNandFatalError { get; private set; }
		public static string MessageUSBConnectionStatus { get; private set; }
		public static string OldNormAccount { get; private set; }
		public static string MessageCodeOperatingData { get; private set; }
		public static string MessageCodeEvtFilter { get; private set; }
		public static string MessageCodeDownload { get; private set; }
		public static string MessageCodeDate { get; private set; }
		public static string MessageCodeClock { get; private set; }
		public static string MessageCodeSys { get; private set; }
		public static string SimGlobalOnText { get; private set; }
		public static string SimGlobalOffText { get; private set; }
		public static string GetStatusGlobalText { get; private set; }
		public static string SimSinglePorcDataText { get; private set; }
		public static string SimSingleProcDataOffText { get; private set; }
		public static string GetStatusSingleProcDataText { get; private set; }
		public static string UpdateSingleProcDataText { get; private set; }
		public static string UpdateAndTriggerSingleProcDataText { get; private set; }
		public static string SimTriggerText { get; private set; }
		public static string SetTriggerDelayText { get; private set; }
		public static string SimAllOnText { get; private set; }
		public static string SimAllOffText { get; private set; }
		public static string NopText { get; private set; }
		public static string Unlocked { get; private set; }
		public static string Locked { get; private set; }
		public static string MaintainanceUser { get; private set; }
		public static string PlanerUser { get; private set; }
		public static string ServiceUser { get; private set; }
		public static string AdministratorUser { get; private set; }
		public static string ControlSystemUser { get; private set; }
		public static string ConfigurationUser { get; private set; }
		public static string OperatorUser { get; private set; }
		public static string ObserverUser { get; private set; }
		public static string DrvOpen { get; private set; }
		public static string DrvClose { get; private set; }
		public static string DrvSetpoint { get; private set; }
		public static string DrvStop { get; private set; }
		public static string LevelHeader { get; private set; }
		public static string SourceHeader { get; private set; }
		public static string BusSource { get; private set; }
		public static string ServiceSource { get; private set; }
		public static string LcbSource { get; private set; }
		public static string SystemSource { get; private set; }
		public static string StatusGood { get; private set; }
		public static string StatusBad { get; private set; }
		public static string StatusReasonHeader { get; private set; }
		public static string ValueHeader { get; private set; }
		public static string StatusHeader { get; private set; }
		/// <summary>
		/// Guards Init so that only its first call has any effect.
		/// </summary>
		private static bool _initialized;
		/// <summary>
		/// A second call, even with a different altTextType, returns at once and keeps the first
		/// text type and texts; to refresh the texts, call UpdateTexts directly.
		/// </summary>
		public static void Init(AlternativeTextType altTextType)
		{
			if (_initialized)
			{
				return;
			}
			// The flag is set before the texts are loaded, so if UpdateTexts throws, later Init
			// calls still return early without retrying.
			_initialized = true;
			// Must be stored before UpdateTexts runs, because its GetText calls read it.
			_altTextType = altTextType;
			UpdateTexts();
		}
		public static string GetText(string objectId)
		{
			// Looks up the text of a data object id through the localization service singleton,
			// asking for its parameter-name text in the stored alternative text type; the last
			// argument is passed as null.
			return LocalizationService.Instance.GetDataObjectText(objectId, TextType.ParameterName, _altTextType, null);
		}
		/// <summary>
		/// Reassigns every property from its current source in one pass; each call reads the values
		/// again rather than keeping earlier ones.
		/// </summary>
		public static void UpdateTexts()
		{
			// Column headers and event source names come straight from SoftwareTexts properties.
			StatusReasonHeader = SoftwareTexts.T_EventLogViewerNeu_Reason_4516;
			ValueHeader = SoftwareTexts.T_EventLogText_Value_191;
			StatusHeader = SoftwareTexts.T_EventLogText_Status_190;
			StatusBad = GetText("TXT_79");//error
			StatusGood = GetText("TXT_80");//ok
			SystemSource = SoftwareTexts.T_EventLogText_System_183;
			LcbSource = SoftwareTexts.T_EventLogText_LC_184;
			ServiceSource = SoftwareTexts.T_EventLogText_Service_185;
			BusSource = SoftwareTexts.T_EventLogText_Fieldbus_186;
			SourceHeader = SoftwareTexts.T_EventLogText_Source_189;
			LevelHeader = SoftwareTexts.T_EventLogText_Level_192;
			// Drive command labels are data-object texts, so they depend on the alternative text
			// type given to Init.
			DrvStop = GetText("TXT_119");
			DrvSetpoint = GetText("TXT_120");
			DrvClose = GetText("TXT_118");
			DrvOpen = GetText("TXT_117");
			// Message code captions mostly come from SoftwareTexts; the reset-characteristics
			// caption is the one data-object text among them.
			MessageCodeSys = SoftwareTexts.T_EventLogText_SystemActive_162;
			MessageCodeClock = SoftwareTexts.T_EventLogText_TimeChange_163;
			MessageCodeDate = SoftwareTexts.T_EventLogText_DateChange_164;
			MessageCodeDownload = SoftwareTexts.T_EventLogText_Download_165;
			MessageCodeEvtFilter = SoftwareTexts.T_EventLogText_FilterEventBuffer_166;
			MessageCodeOperatingData = SoftwareTexts.T_EventLogText_ResetOperatingData_167;
			MessageCodePowerOn = SoftwareTexts.T_EventLogText_PowerOn_335;
			MessageCodeResetCharacteristics = GetText("DIS_656");
			MessageCodeMaintanReset = SoftwareTexts.T_EventLogViewerNeu_ResetMaintenanceAccount_4509;
			MessageCodeNandFatalError = SoftwareTexts.T_EventLogViewerNeu_FatalNANDError_4511;
			MessageUSBConnectionStatus = SoftwareTexts.T_TextHelper_USBConnectionState;
			OldNormAccount = SoftwareTexts.T_EventLogViewerNeu_PreviousAccountStatus_4510;
			// User role names shown in event log entries.
			ObserverUser = SoftwareTexts.T_EventLogText_Observer_193;
			OperatorUser = SoftwareTexts.T_EventLogText_Operator_194;
			MaintainanceUser = SoftwareTexts.T_EventLogText_Maintenance_195;
			PlanerUser = SoftwareTexts.T_EventLogText_Specialist_196;
			ServiceUser = SoftwareTexts.T_EventLogText_Service_197;
			AdministratorUser = SoftwareTexts.T_EventLogText_ALRINIA_198;
			ControlSystemUser = SoftwareTexts.T_EventLogText_ControlSystem_199;
			ConfigurationUser = SoftwareTexts.T_EventLogText_Configuration_200;
			// Locked takes the Disabled text and Unlocked takes the Enabled text.
			Locked = SoftwareTexts.T_EventLogText_Disabled_202;
			Unlocked = SoftwareTexts.T_EventLogText_Enabled_201;
			// Simulation mode captions, all taken from SoftwareTexts.
			SimGlobalOnText = SoftwareTexts.T_EventLogText_SimulationModeOnGlobal_559;
			SimGlobalOffText = SoftwareTexts.T_EventLogText_SimulationModeOffGlobal_560;
			GetStatusGlobalText = SoftwareTexts.T_EventLogText_RequestSimulationModeProcessData_561;
			SimSinglePorcDataText = SoftwareTexts.T_EventLogText_ProcessDataInSimulationModeOn_562;
			SimSingleProcDataOffText = SoftwareTexts.T_EventLogText_ProcessDataInSimulationModeOff_563;
			GetStatusSingleProcDataText = SoftwareTexts.T_EventLogText_RequestSimulationModeProcessData_564;
			UpdateSingleProcDataText = SoftwareTexts.T_EventLogText_UpdateSimulatedProcessData_565;
			UpdateAndTriggerSingleProcDataText = SoftwareTexts.T_EventLogText_UpdateSimulatedProcessDataAndForwar_566;
			SimTriggerText = SoftwareTexts.T_EventLogText_ForwardBufferedValues_567;
			SetTriggerDelayText = SoftwareTexts.T_EventLogText_SetDelayTime_568;
			SimAllOnText = SoftwareTexts.T_EventLogText_SimulationModeOnIndividual_569;
			SimAllOffText = SoftwareTexts.T_EventLogText_SimulationModeOffIndividual_570;
			NopText = SoftwareTexts.T_EventLogText_NoAction_571;
			TypeOfCharacteristic = SoftwareTexts.T_ChartViewer_CharacteristicsType_592;
			NumberText = SoftwareTexts.T_Journal_Number_53;
			// Characteristics, end position and open/close labels are data-object texts;
			// SetEndPositionEvent shows EndpositionClosed or EndpositionOpen as its code text.
			Characteristics = GetText("DIS_652");
			EndpositionClosed = GetText("DIS_84");
			EndpositionOpen = GetText("DIS_85");
			Close = GetText("TYP_360");
			Open = GetText("TYP_64");
			User = SoftwareTexts.T_EventLogText_User_203;
			System1 = SoftwareTexts.T_EventLogText_System_204;
			// Stroke labels the offset value in SetEndPositionEvent's parameter text.
			Stroke = SoftwareTexts.T_RemoteControlDialog_Stroke_3709;
		}
	}
}
