namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel {
    /// <summary>
    /// Application-layer commands are identified to the protocol only by this numeric id.
    /// </summary>
    public interface IAppCommand {
        /// <summary>
        /// Command ID.
        /// </summary>
        uint CommandId { get; }

    }
}
