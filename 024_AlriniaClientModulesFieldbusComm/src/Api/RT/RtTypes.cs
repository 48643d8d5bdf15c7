using System;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RT
{
    /// <summary>
    /// Alarm PDU type byte: type in the low nibble, version in the high nibble. AckReq is not on
    /// the wire in this byte: the transport sets it when the alarm's AddFlags ask for an ack.
    /// </summary>
    [Flags]
    public enum PDUTypes : byte
    {
        TypeData = 0x01,
        TypeNack = 0x02,
        TypeAck = 0x03,
        TypeErr = 0x04,
        ErrFlag = 0x04,
        TypeMask = 0x0F,
        Version1 = 0x10,
        AckReq = 0x80,
    }

    [Flags]
    public enum AddFlags : byte
    {
        WindowSize1 = 0x01,
        TAck = 0x10,
    }

    [Flags]
    public enum DataStatus : byte
    {
        State = 0x01,
        Redundancy = 0x02,
        DataValid = 0x04,
        ProviderState = 0x10,
        StationProblemIndicator = 0x20,
        Ignore = 0x80,
    }

    public enum TransferStatus : byte
    {
        OK = 0x00,
    }
}
