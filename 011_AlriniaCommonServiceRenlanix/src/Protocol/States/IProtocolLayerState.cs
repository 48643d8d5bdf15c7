#region Using Statement


#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{
	/// <summary>
	/// The protocol layer state interface.
	/// </summary>
	/// <typeparam name="TReuqestMessage">The type of the ml send message.</typeparam>
	/// <typeparam name="TResponseMessage">The type of the write message from lower data link layer.</typeparam>
	public interface IProtocolLayerState<in TReuqestMessage, in TResponseMessage>
    {
		/// <summary>
		/// Gets or sets name of this protocol layer state, it's used for debug.
		/// </summary>
		/// <value>The name.</value>
		string Name { get; set; }

		/// <summary>
		/// An message from the bottom protocol layer is ready to use by this protocol layer.
		/// </summary>
		/// <param name="message">Message.</param>
		void OnReaderQueue(TResponseMessage message);

		/// <summary>
		/// Adds the writer queue.
		/// </summary>
		/// <param name="message">Message.</param>
		void OnWriterQueue(TReuqestMessage message);

		/// <summary>
		/// An application layer command is pending for transmission.
		/// </summary>
		void OnTimer();

		/// <summary>
		/// Called when the data link layer was stopped
		/// </summary>
		void OnStop();

		/// <summary>
		/// Called when the data link layer was started.
		/// </summary>
		void OnStart();
    }
}
