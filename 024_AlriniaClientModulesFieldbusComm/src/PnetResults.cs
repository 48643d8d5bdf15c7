/*
 * Builds a result object from a Profinet device's event data and pairs a UDP transport with a
 * source endpoint. PnetResult reads the device's EventProtocol once, at construction. It copies
 * the response bytes, blocks and status, and exposes the first block value as a string or IP info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    public class PnetResult : Result
    {

        public Dictionary<BlockOptions, object> ResponseValues { get; internal set; }
        public IpInfo ResponseIpInfo { get; internal set; }
        public string ResponseString { get; internal set; }
        /// <summary>
        /// The device must be a ProfinetDevice, or the cast throws. When EventProtocol is null,
        /// only DeviceOrFieldbus is set.
        /// </summary>
        internal PnetResult(object device) : base(device)
        {
            var protocol = ((ProfinetDevice)device).EventProtocol;
            this.DeviceOrFieldbus = device;
            if (protocol != null)
            {
                this.ResponseData = protocol.ResponseData ?? new byte[] { };
                this.ResponseValues = protocol.Blocks;
                this.Status = protocol.Status;
                if (ResponseValues != null && ResponseValues.Count > 0)
                {
                    // Only the first value, in dictionary enumeration order, is examined. Values
                    // of other types leave Response unset.
                    object[] vals = ResponseValues.Values.ToArray();
                    if (vals[0] is String sso)
                    {
                        this.Response = this.ResponseString = sso;
                    }
                    else if (vals[0] is IpInfo ipi)
                    {
                        this.Response = this.ResponseIpInfo = ipi;
                        this.ResponseString = ipi.ToString();
                    }
                }
            }
        }
    }

    public class ConnectionInfoUdp
    {
        public PnetUdpTransport Adapter { get; set; }
        public IPEndPoint Source { get; set; }

        public ConnectionInfoUdp(PnetUdpTransport adapter, IPEndPoint source)
        {
            Adapter = adapter;
            Source = source;
        }
    }
}
