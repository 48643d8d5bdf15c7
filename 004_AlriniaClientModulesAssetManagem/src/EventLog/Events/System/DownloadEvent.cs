/*
 * Turns a download event's parameter words into a file name: eight 16-bit words are split into
 * bytes, read as ASCII and stripped of NUL characters.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;
	using global::System;
	using global::System.Collections.Generic;

	internal class DownloadEvent : EventBase
	{
		private readonly ushort[] _parameter;
		/// <summary>
		/// Counts parameter words, not characters; eight words carry up to sixteen bytes.
		/// </summary>
		private const short FilenameLength = 8;
		public DownloadEvent(EventLogEvent eventLogMsg, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType) : base(eventLogMsg, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogMsg.Parameter;
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeDownload;
		}

		protected override string GetParameter()
		{
			// With too few words, no name is shown rather than a partial one.
			if (_parameter.Length < FilenameLength)
			{
				return string.Empty;
			}
			IList<byte> fileName = new List<byte>();
			for (int i = 0; i < FilenameLength; i++)
			{
				var param = _parameter[i];
				// GetBytes uses machine byte order, so on a little-endian machine 0x4241 yields
				// the bytes 0x41 and 0x42, which read as "AB".
				var paramBytes = BitConverter.GetBytes(param);
				var unicodeParamBytesWithDot = paramBytes.ToArray();
				fileName.Add(unicodeParamBytesWithDot[0]);
				fileName.Add(unicodeParamBytesWithDot[1]);
			}
			// The ASCII encoding decodes bytes above 0x7F as '?'; NUL padding is removed next, so
			// a short name followed by zero words comes out trimmed.
			var fileNameString = Encoding.ASCII.GetString(fileName.ToArray());
			if (!string.IsNullOrEmpty(fileNameString))
			{
				fileNameString = fileNameString.Replace("\0", "");
			}
			return fileNameString;
		}
	}
}
