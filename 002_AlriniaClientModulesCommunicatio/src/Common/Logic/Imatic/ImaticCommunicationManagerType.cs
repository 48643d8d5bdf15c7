namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    /// <summary>
    /// Selects the manager implementation. The values are fixed, and Legacy is 0, the default.
    /// </summary>
    public enum ImaticCommunicationManagerType
    {
        Legacy = 0,
        V2 = 1,
        /// <summary>The protobuf manager (V2) under the name its callers use.</summary>
        Protobuf = V2
    }
}
