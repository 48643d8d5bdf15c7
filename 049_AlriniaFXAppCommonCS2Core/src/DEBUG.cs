/*
 * Static debug log that stamps each message with the time and instance name and keeps the
 * formatted line in an in-memory FixList. It also forwards each line to the "IoInterface" logger.
 * WriteObjectInfo and WriteBorderLine build on WriteLine, and GetLogFix joins the kept lines into
 * one text.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using Alrinia.Common.Service.Renlanix.Logging;

namespace Alrinia.FX.App.Common.CS2.Core
{
	using Test;

	public static class DEBUG
	{
		#region Private

		static readonly ILogger _logger = LoggerManager.GetLogger("IoInterface");

		#endregion Private

		#region Public Properties

		public static FixList<string> LogFix { get; set; } = new FixList<string>(100);

		public static Level CurrentLevel { get; set; } = Level.Info;

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Only Info reaches LogInfo; every other level passed in is written at Debug level.
		/// </summary>
		static void Log(string instanceName, string msg, bool isInfo = false)
		{
			var txt = $"{DateTime.Now:HH:mm:ss.fff} {instanceName}: {msg}";
			if (isInfo)
			{
				_logger.LogInfo(txt);
			}
			else
			{
				_logger.Log(txt, LogLevel.Debug);
			}
		}

		public static void WriteLine(string instanceName, string msg, Level level = Level.Info)
		{
			// Errors get a "*** " prefix in the kept line only; the text forwarded to the logger
			// omits it.
			var errorString = (level == Level.Error) ? "*** " : string.Empty;
			var strTmp = $"[{DateTime.Now:HH:mm:ss.fff}] {instanceName} - {errorString}{msg}";
			LogFix.Add(strTmp);

			// DebugOnly has no case, so such lines, for example from WriteBorderLine, are kept in
			// LogFix but never forwarded.
			switch (level)
			{
				case Level.Error:
				case Level.Warning:
				case Level.Data:
				case Level.Info:
					{
						Log(instanceName, msg, level == Level.Info);
						break;
					}
			}
		}

		/// <summary>
		/// Writes one line per public property and per public field, bracketed by braces and the
		/// type name, all at the given level.
		/// </summary>
		public static void WriteObjectInfo(string instanceName, object o, Level level = Level.Info)
		{
			if (o == null)
			{
				WriteLine(instanceName, "<null>", level);
				return;
			}

			var type = o.GetType();
			var propertyInfos = TypeDescriptor.GetProperties(type);
			var fi = type.GetFields();

			WriteLine(instanceName, "{", level);
			WriteLine(instanceName, "  " + type.Name, level);

			foreach (PropertyDescriptor pi in propertyInfos)
			{
				WriteLine(instanceName, $"    {pi.Name} = {pi.GetValue(o)}", level);
			}

			foreach (FieldInfo fieldInfo in fi)
			{
				WriteLine(instanceName, $"    {fieldInfo.Name} = {fieldInfo.GetValue(o)}", level);
			}

			WriteLine(instanceName, "}", level);
		}

		internal static void WriteBorderLine(string instanceName)
		{
			WriteLine(instanceName, "-----------------------------", Level.DebugOnly);
		}

		internal static string GetLogFix()
		{
			var sb = new StringBuilder();
			foreach (var item in LogFix.GetList())
			{
				sb.AppendLine(item);
			}

			return sb.ToString();
		}

		#endregion Public Methods

		#region Nested Enums

		public enum Level
		{
			Error = 1,
			Warning = 2,
			Data = 3,
			Info = 4,
			DebugOnly = 5
		}

		#endregion Nested Enums
	}
}
