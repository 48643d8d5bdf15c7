/*
 * Turns a set-end-position event log entry into display texts. The constructor reads an action
 * code from the first parameter byte, maps it to a closing or opening direction and reads a stroke
 * offset. GetCodeIdText labels that direction, and GetParameter builds a description from the
 * action code and the offset, using localized strings from TextHelper and SoftwareTexts.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;
	using Localization.Common.Logic.Service.SoftwareTexts;
	using Utils.Common.Logic.Helper;

	internal class SetEndPositionEvent : EventBase
	{
		/// <summary>
		/// Unsigned 32-bit stroke value read from parameter bytes 6 to 9; it stays 0 when the event
		/// has no parameter.
		/// </summary>
		private readonly uint _valueOffsetStroke;
		private readonly byte _actionCode;
		/// <summary>
		/// Placeholder shown when the direction or parameter cannot be described.
		/// </summary>
		private const string EmptyString = "-";

		public Enums.MoveDirection MoveDirection { get; }

		public SetEndPositionEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogEvent, classNameNameResolver, deviceIdentType)
		{
			var parameter = eventLogEvent.Parameter;
			// With no parameter the constructor stops here, so _actionCode and _valueOffsetStroke
			// keep 0 and MoveDirection keeps its enum default.
			if (parameter == null || parameter.Length <= 0)
			{
				return;
			}
			var parameters = ByteHelper.GetBytes(eventLogEvent.Parameter);
			_actionCode = parameters[0];
			// Codes 1 to 10 are split into closing and opening end-position settings; for example,
			// code 7 gives Open, and any other code gives Unknown.
			MoveDirection = _actionCode switch
			{
				1 or 3 or 5 or 8 or 10 => Enums.MoveDirection.Close,
				2 or 4 or 6 or 7 or 9 => Enums.MoveDirection.Open,
				_ => Enums.MoveDirection.Unknown,
			};
			// Reads bytes 6 to 9 as a uint in machine byte order, so any non-empty parameter must
			// be at least 10 bytes long, even for codes whose text never shows the stroke.
			_valueOffsetStroke = BitConverter.ToUInt32(parameters, 6);
		}

		protected override string GetCodeIdText()
		{
			return MoveDirection switch
			{
				Enums.MoveDirection.Close => TextHelper.EndpositionClosed,
				Enums.MoveDirection.Open => TextHelper.EndpositionOpen,
				Enums.MoveDirection.Unknown => EmptyString,
				_ => EmptyString
			};
		}

		protected override string GetParameter()
		{
			// Compares against the enum's zero value, which a parameterless event keeps.
			if (MoveDirection == 0)
			{
				return EmptyString;
			}
			var typeClosed = SoftwareTexts.T_KPIAnalysis_TypeOfEndPositionClosed;
			var typeOpened = SoftwareTexts.T_KPIAnalysis_TypeOfEndPositionOpened;
			var result = new StringBuilder();
			// For a code outside 1 to 10 no case matches and an empty string is returned. For
			// example, code 4 with stroke 250 gives the opened text, " & ", the closed text, then
			// " (", the stroke label, ": 250)".
			switch (_actionCode)
			{
				case 1:
					result.Append(typeClosed);
					break;
				case 2:
					result.Append(typeOpened);
					break;
				case 3:
					result.Append(typeClosed).Append(" & ").Append(typeOpened).Append(" (").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke).Append(")");
					break;
				case 4:
					result.Append(typeOpened).Append(" & ").Append(typeClosed).Append(" (").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke).Append(")");
					break;
				case 5:
					// Codes 5 to 8 describe the end position relative to the current absolute
					// position, plus or minus the stroke.
					result.Append(typeClosed).Append(": ").Append(SoftwareTexts.T_EventViewer_CurrentAbsPosition).Append(" + ").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke);
					break;
				case 6:
					result.Append(typeOpened).Append(": ").Append(SoftwareTexts.T_EventViewer_CurrentAbsPosition).Append(" - ").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke);
					break;
				case 7:
					result.Append(typeOpened).Append(": ").Append(SoftwareTexts.T_EventViewer_CurrentAbsPosition).Append(" + ").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke);
					break;
				case 8:
					result.Append(typeClosed).Append(": ").Append(SoftwareTexts.T_EventViewer_CurrentAbsPosition).Append(" - ").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke);
					break;
				case 9:
					// Codes 9 and 10 set one end position from the other one, plus or minus the
					// stroke.
					result.Append(typeOpened).Append(": ").Append(typeClosed).Append(" + ").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke);
					break;
				case 10:
					result.Append(typeClosed).Append(": ").Append(typeOpened).Append(" - ").Append(TextHelper.Stroke).Append(": ").Append(_valueOffsetStroke);
					break;

			}
			return result.ToString();

		}
	}
}
