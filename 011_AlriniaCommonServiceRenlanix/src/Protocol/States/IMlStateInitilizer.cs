using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{
	/// <summary>
	/// The ml state machine state initializer interface.
	/// </summary>
	/// <typeparam name="TRequestMessage">The type of the message writed to the lower layer.</typeparam>
	/// <typeparam name="TResponseMessage">The type of the message reading from lower layer.</typeparam>
	public interface IMlStateInitilizer<TRequestMessage, TResponseMessage>
    {
        /// <summary>
        /// Creates the initialize state.
        /// </summary>
        /// <returns>The init state.</returns>
        /// <param name="protocolContext">Protocol context.</param>
        IProtocolLayerState<TRequestMessage, TResponseMessage> CreateInitState(IProtocolContext<TRequestMessage, TResponseMessage> protocolContext);
    }
}
