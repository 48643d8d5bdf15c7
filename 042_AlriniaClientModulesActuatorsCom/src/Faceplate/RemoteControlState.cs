namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    /// <summary>
    /// Whether the connected firmware supports remote control from the faceplate.
    /// </summary>
    public enum RemoteControlState
    {
        Unsupported,
        Supported
    }
}
