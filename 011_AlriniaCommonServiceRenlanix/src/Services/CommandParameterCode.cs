#region Using Statement

#endregion

namespace Alrinia.Common.Service.Renlanix.Services
{
	/// <summary>
	/// Command parameter states.
	/// </summary>
	public enum CommandParameterCode
	{
		/// <summary>
		/// The command is ready for execution. Usually send execute command request to target so that target
		/// can execute exceute file.
		/// </summary>
		ExecutionReady = 3,

		/// <summary>
		/// The command execution is aborted. Usually target had been received command and prepared execute file.
		/// Sender could cancel the execution.
		/// </summary>
		AbortExecution = 2,

		/// <summary>
		/// The command is executed right now.
		/// </summary>
		ExecuteCmd = 1,

		/// <summary>
		/// The command parameter execution has be finished.
		/// </summary>
		ErrOk = 0,

		/// <summary>
		/// The initial value.
		/// </summary>
		InitialValue = -1,

		/// <summary>
		/// The command execution aborted because of rights.
		/// </summary>
		ErrLevel = -2,

		/// <summary>
		/// The command execution aborted because of timeout.
		/// </summary>
		ErrTimeout = -3,

		/// <summary>
		/// The command execution aborted because of the shortage of resources.
		/// </summary>
		ErrResource = -4,

		/// <summary>
		/// The command execution aborted because of the application logic.
		/// </summary>
		ErrApplication = -5,
	}
}
