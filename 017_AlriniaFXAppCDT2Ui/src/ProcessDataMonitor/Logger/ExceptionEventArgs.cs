using System;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Logger
{
	/// <summary>
	/// Carries an exception through an event.
	/// </summary>
	public class ExceptionEventArgs : EventArgs
	{
		/// <summary>
		/// The exception object of the event
		/// </summary>
		public Exception Exception { get; set; }
	}
}
