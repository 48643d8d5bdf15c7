using System;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
	/// <summary>
	/// The device initialization interface which is called when the <b>CommunicationReady</b> event triggers from the device service.
	/// </summary>
	public interface IDeviceInitialization
	{
		/// <summary>
		/// Occurs when initialization is completed.
		/// </summary>
		event EventHandler InitializationCompleted;

		/// <summary>
		/// Occurs when initialization progress percentage changed.
		/// </summary>
		event EventHandler<InitializationProgressEventArgs> InitializationProgressChanged;

		/// <summary>
		/// Check if the initialization is done.
		/// </summary>
		/// <value><c>true</c> if is initialized; otherwise, <c>false</c>.</value>
		bool IsInitialized { get; }

		/// <summary>
		/// Start the initialization asynchronously.
		/// </summary>
		/// <returns>The async.</returns>
		/// <param name="token">Token.</param>
		Task InitializeAsync(CancellationToken token);
	}
}
