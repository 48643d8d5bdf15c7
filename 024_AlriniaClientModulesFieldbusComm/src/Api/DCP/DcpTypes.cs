using System;
using System.Net;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP
{
    /// <summary>
    /// DCP block key: option in the high byte, suboption in the low byte (e.g. 0x0202 = device
    /// properties / name of station), so option and suboption values combine with '|'.
    /// </summary>
    public enum BlockOptions : ushort
    {
        // Options (high byte)
        IP = 0x0100,
        DeviceProperties = 0x0200,
        Control = 0x0500,
        All = 0xFF00,

        // Suboptions (low byte)
        IPParameter = 0x0002,
        NameOfStation = 0x0002,
        DeviceId = 0x0003,
        Signal = 0x0003,
        Response = 0x0004,
        ResetToFactory = 0x0006,
        AllSelector = 0x00FF,

        // Full keys
        IP_IP = IP | IPParameter,
        DeviceProperties_NameOfStation = DeviceProperties | NameOfStation,
        DeviceProperties_VendorIDAndDeviceId = DeviceProperties | DeviceId,
        VendorSpecific_SIGNAL_VALUE = Control | Signal,
        VendorSpecific_RESET_TO_FACTORY = Control | ResetToFactory,
    }

    /// <summary>
    /// DCP service id in the high byte, service type in the low byte (0 request, 1 response).
    /// Get and Set responses are both reported as GetSet | Response.
    /// </summary>
    [Flags]
    public enum ServiceIds : ushort
    {
        Request = 0x0000,
        Response = 0x0001,
        Get = 0x0300,
        Set = 0x0400,
        GetSet = 0x0700,
        Identify = 0x0500,
        Hello = 0x0600,
    }

    /// <summary>
    /// Block qualifier / block info word of IP blocks.
    /// </summary>
    public enum BlockInfo : ushort
    {
        None = 0x0000,
        /// <summary>Set request qualifier: the new IP parameters take effect and are stored permanently.</summary>
        RRT_OptionSubOption_IpParameter_RequestEfectFlag = 0x0001,
    }

    public class IpInfo
    {
        public BlockInfo Info { get; }
        public IPAddress Ip { get; }
        public IPAddress SubnetMask { get; }
        public IPAddress Gateway { get; }

        public IpInfo(BlockInfo info, byte[] ip, byte[] subnetMask, byte[] gateway)
        {
            Info = info;
            Ip = new IPAddress(ip);
            SubnetMask = new IPAddress(subnetMask);
            Gateway = new IPAddress(gateway);
        }

        public override string ToString()
        {
            return $"IP = {Ip}, Subnet = {SubnetMask}, Gateway = {Gateway}";
        }
    }

    public class DeviceIdInfo
    {
        public ushort VendorId { get; }
        public ushort DeviceId { get; }

        public DeviceIdInfo(ushort vendorId, ushort deviceId)
        {
            VendorId = vendorId;
            DeviceId = deviceId;
        }

        public override string ToString() => $"Vendor = 0x{VendorId:X4}, Device = 0x{DeviceId:X4}";
    }

    /// <summary>
    /// Control/Response block: the option answered and its block error (0 = ok).
    /// </summary>
    public class ResponseStatus
    {
        public BlockOptions Option { get; }
        public byte Error { get; }

        public ResponseStatus(BlockOptions option, byte error)
        {
            Option = option;
            Error = error;
        }

        public override string ToString() => $"{Option}: error {Error}";
    }
}
