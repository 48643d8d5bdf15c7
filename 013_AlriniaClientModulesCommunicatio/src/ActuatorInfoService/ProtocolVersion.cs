namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService
{
    /// <summary>
    /// Protocol a detected actuator speaks. Legacy and Protobuf are the Imatic protocols (the
    /// Protobuf number is sent as the mode digit of the Imatic mode-switch request), Default is the
    /// Imatic default protocol (Protobuf); V1 and V2 are the Renlanix protocol versions and
    /// BlockLengthAndChecksum the Seven framing.
    /// </summary>
    public enum ProtocolVersion
    {
        Legacy = 0,
        Protobuf = 1,
        Default = Protobuf,
        None,
        V1,
        V2,
        BlockLengthAndChecksum
    }
}
