using System.Diagnostics;
using System.Linq;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
	/// <summary>
	/// a facade to output debug information about what the framework is doing
	/// </summary>
	internal static class DEBUG
	{
		#region fields

		/// <summary>
		/// threat level at which debug information is printed
		/// </summary>
		/// <remarks>
		/// anything lower than this value will not be printed
		/// </remarks>
		public static TraceLevel DebugLevel = TraceLevel.Warning;

		/// <summary>
		/// a value indicating whether the time should be printed on every debug line
		/// </summary>
		public static bool PrintTimestamp = false;

		/// <summary>
		/// a value indicating whether the time elapsed from the last call should be printed on every debug print call
		/// </summary>
		public static bool PrintTimeDelta = false;

		/// <summary>
		/// a value indicating whether the caller's thread id should be written
		/// </summary>
		public static bool PrintThreadId = false;
		#endregion

		#region methods

		/// <summary>
		/// Writes a debug line
		/// </summary>
		/// <param name="message">message to print</param>
		public static void WriteLine(string message)
		{
		}

        /// <summary>
        /// Prints a line describing a signal exchanged by ACF and an actuator
        /// </summary>
        /// <param name="message">message to print</param>
        /// <param name="level">debug level at which to print this message</param>
        public static void WriteLine(string message, System.Diagnostics.TraceLevel level)
		{
			// TraceLevel runs from Off (0) through Error, Warning and Info to Verbose (4), so with
			// Warning set, Error and Warning lines pass and Info and Verbose do not; Off as the
			// level always passes.
			if (level <= DebugLevel)
				DEBUG.WriteLine(message);
		}

		#endregion
	}
}
