/*
 * Represents one PROFINET device on an adapter. It runs DCP services (station name, IP settings,
 * factory reset, LED signal, vendor and device ID) over the adapter's Ethernet transport,
 * addressed to PhysicalAddress. It also runs the connect, control, acyclic read/write and release
 * exchanges over the UDP transport. Each service follows one pattern: HandleStartService claims a
 * single busy flag and resets the response event, the request is sent, and then FinishService or
 * HandleFinishService waits until ResponseReceived signals. The reply's EventProtocol status
 * becomes a PnetResult, and the busy flag is cleared. Only one request is in flight per device.
 * Cyclic state changes drive Connect and Disconnect, which add the device to the adapter's cyclic
 * loop and remove it again.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RPC;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    /// <summary>
    /// Base-class hooks (InternRead/Write…, InternChangeCyclicStateAsync) map generic fieldbus
    /// operations onto the DCP and UDP services below, and the adapter calls RequestReceived and
    /// ResponseReceived when frames for this device arrive.
    /// </summary>
    public class ProfinetDevice : DeviceBase
    {
        /// <summary>
        /// Guards _isBusy in HandleStartService, HandleFinishService and the catch blocks of each
        /// service, so two callers cannot both claim the device.
        /// </summary>
        private readonly object _lockBusy = new object();

        /// <summary>
        /// Set by RequestReceived when the device sends a Control operation; Connect resets it and
        /// waits on it during the ParameterEnd handshake.
        /// </summary>
        private readonly ManualResetEvent _udpRequestEvent = new ManualResetEvent(false);

        /// <summary>
        /// Set by ResponseReceived after EventProtocol is stored; HandleStartService resets it
        /// before each request and HandleFinishService waits on it.
        /// </summary>
        private readonly ManualResetEvent _udpResponseEvent = new ManualResetEvent(false);

        /// <summary>
        /// Stamped into each IOD read/write header and post-incremented; as a ushort it wraps from
        /// 65535 back to 0, and Connect resets it to 0.
        /// </summary>
        private ushort _sequence;

        /// <summary>
        /// True while a service is between HandleStartService and its finish or catch; a second
        /// caller meanwhile gets Device_Busy.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// Keeps the background rediscovery loop of HandleStopMode running; clearing it ends the
        /// loop after its current pass.
        /// </summary>
        private bool _isStopModeRunning;

        #region Properties

        public string MacAddress { get; internal set; }

        /// <summary>
        /// Yields an empty string until an IP read or write has succeeded and filled IpInfo.
        /// </summary>
        public string IpAddress { get => IpInfo != null ? IpInfo.Ip.ToString() : string.Empty; }

        public override bool IsIdentified
        {
            // The device counts as identified once the base IdentCode is zero or greater.
            get => IdentCode >= 0;
        }

        internal UdpClient UdpClient { get; set; }

        internal Guid ActivityGuid { get; set; }

        internal Guid AruGuid { get; set; }

        internal IpInfo IpInfo { get; set; }

        internal DeviceIdInfo IdInfo { get; set; }

        internal ProfinetAdapter Network { get; set; }

        public PhysicalAddress PhysicalAddress { get; set; }

        internal ProfiNetUDPProtocol EventProtocol { get; set; }

        internal bool useCyclicData { get; set; }
        internal uint cyclicInputCount { get; set; }
        internal uint lastCyclicInputCount { get; set; }

        #endregion

        #region CTOR

        public ProfinetDevice(IAdapter parent)
            : base(parent)
        {
        }

        public ProfinetDevice(IAdapter parent, string name, string address)
            : base(parent, name, address)
        {
        }

        #endregion

        /// <summary>
        /// Sends the DCP signal request and waits for the reply through FinishService(true), which
        /// also releases the busy flag. The started flag keeps the catch from clearing a busy flag
        /// that this call never set.
        /// </summary>
        public override async Task InternFlashLeds(Result result)
        {
            Logger.WriteInfo(this, "### Flash LEDS ###");

            Result res1;
            var started = false;
            try
            {
                // No connection is required, because DCP goes over Ethernet to the MAC address
                // rather than over an IO connection.
                if (!HandleStartService("Flash LEDs", false, out res1))
                {
                    result.UpdateBy(res1);
                    return;
                }
                started = true;

                Network.EthernetTransport.SendSetSignalRequest(PhysicalAddress);
                result.UpdateBy(this.FinishService(true));

            }
            catch (Exception ex)
            {
                if (started)
                {
                    lock (this._lockBusy)
                    {
                        this._isBusy = false;
                    }
                }
                result.AddError(ex);
            }
        }

        /// <summary>
        /// Flash the LEDs of the device.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public async Task<Result> WriteFlashLedsAsync()
        {
            // Wraps the synchronous WriteFlashLeds via ExecuteAsync.Call, as the other *Async
            // methods do for their counterparts.
            return await ExecuteAsync.Call(this, () => this.WriteFlashLeds());
        }

        /// <summary>
        /// Flash the LEDs of the device.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public Result WriteFlashLeds()
        {
            // This uses the same DCP signal option as InternFlashLeds, but goes through
            // SetDcpValue. Both wait for the device's response.
            return this.SetDcpValue(BlockOptions.VendorSpecific_SIGNAL_VALUE);
        }


        /// <summary>
        /// Reset the device to factory settings.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public async Task<Result> WriteFactoryResetAsync()
        {
            return await ExecuteAsync.Call(this, () => this.WriteFactoryReset());
        }

        /// <summary>
        /// Reset the device to factory settings.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public Result WriteFactoryReset()
        {
            return this.SetDcpValue(BlockOptions.VendorSpecific_RESET_TO_FACTORY);
        }


        // Write IP Address
        public async Task<Result> WriteIpAddressAsync(IPAddress ip, IPAddress subnetMask, IPAddress gateway)
        {
            return await ExecuteAsync.Call(this, () => this.WriteIpAddress(ip, subnetMask, gateway));
        }

        public Result WriteIpAddress(IPAddress ip, IPAddress subnetMask, IPAddress gateway)
        {
            // The IpInfo is built from the raw address bytes, so a null argument throws here
            // before any request goes out; the cached IpInfo is replaced only when the device
            // answers without error, so a failed write keeps the old IpAddress.
            IpInfo ipInfo = new IpInfo(BlockInfo.RRT_OptionSubOption_IpParameter_RequestEfectFlag, ip.GetAddressBytes(), subnetMask.GetAddressBytes(), gateway.GetAddressBytes());
            var res = this.SetDcpValue(BlockOptions.IP_IP, ipInfo);

            if (res != null && !res.HasError)
            {
                this.IpInfo = ipInfo;
            }
            return res;
        }

        /// <summary>
        /// Write the device name.
        /// </summary>
        /// <param name="name">New device name.</param>
        /// <returns>Result of operation.</returns>
        public async Task<Result> WriteDeviceNameAsync(string name)
        {
            return await ExecuteAsync.Call(this, () => this.WriteDeviceName(name));
        }

        /// <summary>
        /// Write the device name.
        /// </summary>
        /// <param name="name">New device name.</param>
        /// <returns>Result of operation.</returns>
        public Result WriteDeviceName(string name)
        {
            // If DeviceValues is not a ProfinetDeviceValues this is null; the DCP write still
            // runs, but no name is cached.
            var deviceValues = this.DeviceValues as ProfinetDeviceValues;
            var res = this.SetDcpValue(BlockOptions.DeviceProperties_NameOfStation, name);

            if (res != null && !res.HasError && deviceValues != null)
            {
                deviceValues.DeviceName.Value = name;
            }

            return res;
        }


        /// <summary>
        /// Read the device name.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public async Task<Result> ReadDeviceNameAsync()
        {
            return await ExecuteAsync.Call(this, () => this.ReadDeviceName());
        }

        /// <summary>
        /// Read the device name.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public Result ReadDeviceName()
        {
            var deviceValues = this.DeviceValues as ProfinetDeviceValues;
            // The as-cast yields null when the result is not a PnetResult; then nothing is cached
            // and null is returned to the caller.
            var res = this.GetDcpValue(BlockOptions.DeviceProperties_NameOfStation) as PnetResult;

            if (res != null && !res.HasError && deviceValues != null)
            {
                deviceValues.DeviceName.Value = res.ResponseString;
            }

            return res;
        }

        /// <summary>
        /// Read the IP settings of the device.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public async Task<Result> ReadDeviceIpAsync()
        {
            return await ExecuteAsync.Call(this, () => this.ReadDeviceIp());
        }

        /// <summary>
        /// Read the IP settings of the device.
        /// </summary>
        /// <returns>Result of operation.</returns>
        public Result ReadDeviceIp()
        {
            var res = this.GetDcpValue(BlockOptions.IP_IP) as PnetResult;

            if (res != null && !res.HasError)
            {
                // The returned IpInfo replaces the cached one, which is what IpAddress reports.
                this.IpInfo = res.ResponseIpInfo;
            }

            return res;
        }


        /// <summary>
        /// Writes an acyclic record over UDP. The connection is checked twice: by the base
        /// CheckForConnection, then again inside HandleStartService, because that overload requires
        /// a connection. The reply is awaited after the try block by FinishService(true).
        /// </summary>
        public Result WriteData(ushort slot, ushort subslot, int index, byte[] data)
        {
            Result result;
            if (!this.CheckForConnection(out result))
            {
                return result.Return(false);
            }

            var started = false;
            try
            {
                if (!this.HandleStartService("Write Data", out result))
                {
                    return result.Return(false);
                }
                started = true;

                var reqHeader = new ProfinetIO.IODWriteReqHeader();
                // Each request takes the next sequence number; for example, after Connect the
                // first write carries 0 and the next request carries 1.
                reqHeader.SeqNumber = this._sequence++;
                reqHeader.API = 0;
                reqHeader.SlotNumber = slot;

                reqHeader.SubslotNumber = subslot;
                reqHeader.Index = (ProfinetIO.Index)index;
                // A null data array throws here; the catch releases the busy flag and turns the
                // exception into an error result.
                reqHeader.RecordDataLength = (uint)data.Length;

                Network.UdpTransport.WriteRequest(this, reqHeader, data);
            }
            catch (Exception ex)
            {
                if (started)
                {
                    lock (this._lockBusy)
                    {
                        this._isBusy = false;
                    }
                }
                return this.HandleFinalException(ex);
            }

            // Waits for the device's response, converts its status, and clears the busy flag set
            // by HandleStartService.
            return this.FinishService(true);
        }


        /// <summary>
        /// Same flow as WriteData, but no data is sent and RecordDataLength is the number of bytes
        /// asked for; a failed start returns its result unchanged.
        /// </summary>
        public Result ReadData(ushort slot, ushort subslot, int index, uint dataLength)
        {
            Result result;
            if (!this.CheckForConnection(out result))
            {
                return result.Return(false);
            }

            var started = false;
            try
            {
                if (!this.HandleStartService("Read Data", out result))
                {
                    return result;
                }
                started = true;

                var readHeader = new ProfinetIO.IODReadReqHeader();
                readHeader.SeqNumber = this._sequence++;
                readHeader.API = 0;
                readHeader.SlotNumber = slot;

                readHeader.SubslotNumber = subslot;
                readHeader.Index = (ProfinetIO.Index)index;
                readHeader.RecordDataLength = dataLength;

                Network.UdpTransport.ReadRequest(this, readHeader);
            }
            catch (Exception ex)
            {
                if (started)
                {
                    lock (this._lockBusy)
                    {
                        this._isBusy = false;
                    }
                }
                return this.HandleFinalException(ex);
            }

            return this.FinishService(true);
        }

        #region Overrides of DeviceBase
        /// <summary>
        /// Nothing is read here for PROFINET devices.
        /// </summary>
        public override async Task InternReadImportantDataObjects()
        {
        }
        #endregion




        /// <summary>
        /// Runs two DCP reads one after the other, each a full start/finish cycle. The station name
        /// is requested only if the vendor/device ID read had no error, and in each response only
        /// the first entry of ResponseValues is used.
        /// </summary>
        internal void GetDeviceInfo()
        {
            var deviceValues = this.DeviceValues as ProfinetDeviceValues;
            if (deviceValues == null)
            {
                return;
            }

            var res = this.GetDcpValue(BlockOptions.DeviceProperties_VendorIDAndDeviceId) as PnetResult;
            if (!res.HasError)
            {
                if (res.ResponseValues != null && res.ResponseValues.Count > 0)
                {
                    // Takes the first stored value; if it is not a DeviceIdInfo, VendorIdentCode
                    // and IdentCode stay unchanged.
                    var idInfo = res.ResponseValues.Values.ToArray()[0] as DeviceIdInfo;
                    if (idInfo != null)
                    {
                        this.VendorIdentCode = idInfo.VendorId;
                        deviceValues.IdentCode.Number = idInfo.DeviceId;
                    }
                }

                res = this.GetDcpValue(BlockOptions.DeviceProperties_NameOfStation) as PnetResult;
                if (!res.HasError && res.ResponseValues != null && res.ResponseValues.Count > 0)
                {
                    var name = res.ResponseValues.Values.ToArray()[0] as string;
                    if (name != null)
                    {
                        deviceValues.DeviceName.Value = name;
                    }
                }
            }
        }


        /// <summary>
        /// Operations other than Control are ignored, so only the device's control request wakes
        /// the wait in Connect.
        /// </summary>
        internal void RequestReceived(ProfiNetUDPProtocol context)
        {
            if (context.Operation != Operations.Control)
            {
                return;
            }

            this._udpRequestEvent.Set();
        }

        /// <summary>
        /// EventProtocol is stored before the event is set, so a thread returning from WaitOne in
        /// HandleFinishService finds the reply already in place.
        /// </summary>
        internal void ResponseReceived(ProfiNetUDPProtocol context)
        {
            this.EventProtocol = context;
            this._udpResponseEvent.Set();
        }


        #region Overrides of DeviceBase

        protected override void InternInitDeviceValues()
        {
            // Creates the ProfinetDeviceValues that the name and ident methods cast DeviceValues
            // to.
            this.DeviceValues = new ProfinetDeviceValues();
        }

        /// <summary>
        /// Sends a service telegram as an acyclic write and then reads the answer back from the
        /// same record.
        /// </summary>
        protected override async Task InternWriteServiceTelegramAsync(Result result)
        {
            // InternWrite/ReadAcyclicDataAsync parse "0,3,8192" into slot 0, subslot 3 and index
            // 8192; "500" becomes the read length.
            const string reqHeader = "0,3,8192";
            const string dataLen = "500";
            // The check below reads bytes 5 and 6, so the request data must hold at least 7 bytes
            // or an IndexOutOfRangeException is thrown.
            var data = result.RequestData;

            var resAcycliData = new ResultAcyclicData(this)
            {
                ReqHeader = reqHeader,
                ReqData = BitConverter.ToString(data)
            };

            // Write nicht beim Refresh
            if (data[5] != 0xF0 || data[6] != 0xF0)
            {
                Logger.WriteInfo(this, "Write: header = " + reqHeader + ", data = " + dataLen);
                await this.InternWriteAcyclicDataAsync(resAcycliData);

                if (!result.UpdateBy(resAcycliData))
                {
                    return;
                }
            }

            // The same result object is reused, with ReqData replaced by the length, so the read
            // asks for 500 bytes. When bytes 5 and 6 are both 0xF0, only this read runs.
            resAcycliData.ReqData = dataLen;
            await this.InternReadAcyclicDataAsync(resAcycliData);

            result.UpdateBy(resAcycliData);
        }

        /// <summary>
        /// Maps a data-object identifier to a record index on slot 0, subslot 1, and writes the
        /// request bytes there.
        /// </summary>
        protected override async Task InternWriteDataObjectAsync(ResultDataObject result)
        {
            if (string.IsNullOrEmpty(result.Identifier) || result.Identifier.Length < 5)
            {
                result.AddError(ErrorId.Invalid_Data_Format, "Invalid Identifier: " + result.Identifier);
                return;
            }

            var i = 0;
            // Parses the characters from position 4 on; if the parse fails, i stays 0.
            int.TryParse(result.Identifier.Substring(4), out i);

            // Identifiers beginning with "pzd" in any case are offset by 16384; for example,
            // "PZD_12" gives Substring(4) = "12" and index 16384 + 12 = 16396 (0x400C), while
            // "abcd7" gives index 7.
            var index = result.Identifier.ToLower().StartsWith("pzd") ? 16384 : 0;
            index += i;

            Logger.WriteData(this, string.Format("O ({0}):  slot = 0, subslot = 1, index = 0x{1:X4} ({2}): {3}", result.Identifier, index, index, result.RequestDataString));
            // WriteData blocks until the device answers or the response timeout expires.
            var res = this.WriteData(0, 1, index, result.RequestData);
            Logger.WriteInfo(this,  string.Format("Result: Status = {0}, HasError = {1}", result.Status, result.HasError));

            result.UpdateBy(res);
        }

        /// <summary>
        /// Uses the same identifier-to-index mapping as the write above, then reads a fixed 20
        /// bytes from slot 0, subslot 1.
        /// </summary>
        protected override async Task InternReadDataObjectAsync(ResultDataObject result)
        {
            if (string.IsNullOrEmpty(result.Identifier) || result.Identifier.Length < 5)
            {
                result.AddError(ErrorId.Invalid_Data_Format, "Invalid Identifier: " + result.Identifier);
                return;
            }

            var i = 0;
            int.TryParse(result.Identifier.Substring(4), out i);

            var index = result.Identifier.ToLower().StartsWith("pzd") ? 16384 : 0;
            index += i;

            Logger.WriteData(this, string.Format("O ({0}):  slot = 0, subslot = 1, index = 0x{1:X4} ({2})", result.Identifier, index, index));
            var res = this.ReadData(0, 1, index, 20);
            result.UpdateBy(res);
        }

        /// <summary>
        /// ReqHeader must hold at least three integers: slot, subslot and index, in that order.
        /// </summary>
        protected override async Task InternReadAcyclicDataAsync(ResultAcyclicData result)
        {
            var intList = ValueHelper.ToIntList(result.ReqHeader, false);
            if (intList.Count < 3)
            {
                result.AddError(ErrorId.Argument_Invalid, "Invalid data for acyclic telegram: " + result.ReqHeader);
                return;
            }

            // The casts to ushort keep only the low 16 bits; for example, a slot of 70000 becomes
            // 4464.
            var slot = (ushort)intList[0];
            var subSlot = (ushort)intList[1];
            var index = (ushort)intList[2];

            uint len;
            // If ReqData is not a valid unsigned number, len stays 0 and a read of length 0 is
            // requested.
            uint.TryParse(result.ReqData, out len);

            var res = this.ReadData(slot, subSlot, index, len);

            result.UpdateBy(res);
        }


        /// <summary>
        /// Same header parsing as the read, but ReqData holds the bytes to write, converted by
        /// ValueHelper.ToByteArray.
        /// </summary>
        protected override async Task InternWriteAcyclicDataAsync(ResultAcyclicData result)
        {
            var intList = ValueHelper.ToIntList(result.ReqHeader, false);
            if (intList.Count < 3)
            {
                result.AddError(ErrorId.Argument_Invalid, "Invalid data for acyclic telegram").Return(false);
                return;
            }

            var slot = (ushort)intList[0];
            var subSlot = (ushort)intList[1];
            var index = (ushort)intList[2];
            var data = ValueHelper.ToByteArray(result.ReqData);
            var res = this.WriteData(slot, subSlot, index, data);

            result.UpdateBy(res);
        }
        #endregion

        /// <summary>
        /// Returns a new result with nothing added; no device description is loaded for this device
        /// type.
        /// </summary>
        protected override Result InternGetDeviceDescription()
        {
            return new Result(this);
        }

        protected override void InternGetDeviceDescriptionInfo(DevDescParams devDescParams)
        {}


        /// <summary>
        /// ChangedState is preset to the target and overwritten only by the default branch or by a
        /// failure.
        /// </summary>
        protected override async Task InternChangeCyclicStateAsync(ResultCyclicState result)
        {
            result.ChangedState = result.NewState;

            try
            {
                switch (result.NewState)
                {
                    case CyclicState.Off:
                        this.Disconnect();
                        break;
                    case CyclicState.AcyclicOnly:
                        Logger.WriteInfo(this, "Now Connect with Acyclic Mode");
                        this.Connect(false);
                        break;
                    case CyclicState.Operate:
                        {
                            Logger.WriteInfo(this, "Now Connect with Operate Mode");
                            this.Connect(true);
                            break;
                        }
                    case CyclicState.Stop:
                        // Stop only logs; the connection is neither opened nor closed.
                        Logger.WriteInfo(this, "Now Connect with Stop Mode");
                        break;
                    case CyclicState.Clear:
                        // The output image is cleared before connecting in cyclic mode.
                        DeviceDescription.OutputImage.ClearImage();
                        Logger.WriteInfo(this, "Now Connect with Clear Mode");
                        this.Connect(true);
                        break;

                    default:
                        // An unrecognised state leaves the current CyclicState reported as the
                        // changed state.
                        result.ChangedState = CyclicState;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while switching Off is not reported as an error. For any other target,
                // the error is recorded and a disconnect is attempted, with its own exception
                // swallowed. Either way, the reported state becomes Off.
                if (result.NewState != CyclicState.Off)
                {
                    result.AddError(ex);

                    // try to disconnect
                    try
                    {
                        this.Disconnect();
                    }
                    catch (Exception) { }
                }

                result.ChangedState = CyclicState.Off;
            }
        }

        /// <summary>
        /// Connects the device: joins the cyclic loop, sends the connect request, starts the loop
        /// and, in cyclic mode, completes the ParameterEnd/RespDone handshake. Any failure removes
        /// the device from the loop again and rethrows.
        /// </summary>
        private void Connect(bool doCyclic)
        {
            this._sequence = 0;

            // An existing connection is kept unless the state is Stop; from Stop, the connect
            // sequence runs again.
            if (this.IsConnected && this.CyclicState != CyclicState.Stop)
            {
                return;
            }

            this.useCyclicData = doCyclic;

            // clear old events
            this._udpResponseEvent.Reset();

            try
            {
                Network.AddToCyclicLoop(this);
                Network.UdpTransport.SendConnectRequest(this);
                // Waits for the connect response and clears the busy flag; ThrowIfError turns a
                // failure into an exception for the catch below.
                var result = this.HandleFinishService();
                result.ThrowIfError();

                Network.StartCyclicLoop();
                Thread.Sleep(10);

                if (this.useCyclicData)
                {
                    // Claims the busy flag without a connection check, sends ParameterEnd and
                    // waits for its response. It then waits up to 500 ms for the device's own
                    // Control request (see RequestReceived) and answers it with RespDone; without
                    // that request, a Connection_Lost error is thrown.
                    if (!this.HandleStartService("Controls 1", false, out result))
                    {
                        throw result.ErrorException;
                    }

                    Network.UdpTransport.ControlRequest(this, PnetUdpTransport.Controls.ParameterEnd);
                    result = this.HandleFinishService();

                    if (!result.HasError)
                    {
                        // clear old events
                        this._udpRequestEvent.Reset();
                        if (!this._udpRequestEvent.WaitOne(500))
                        {
                            result = Result.ResultError(null, ErrorId.Connection_Lost, "Does not receive a control request from device");
                        }
                        else
                        {
                            Network.UdpTransport.ControlRequest(this, PnetUdpTransport.Controls.RespDone);
                        }
                    }
                    result.ThrowIfError();
                }
            }
            catch (Exception)
            {
                // Leaves the cyclic loop before rethrowing, so InternChangeCyclicStateAsync can
                // record the error and report Off.
                Network.RemoveFromCyclicLoop(this);
                throw;
            }

            // falls der cyclische thread nicht ordendlich gestartet wurde, die verbindung wieder trennen
            if (!Network.CyclicLoopStartedEvent.WaitOne(1500))
            {
                // Waits up to 1500 ms for the adapter's loop-started event. On timeout the device
                // leaves the loop and a Connection_Lost result is built, but no exception is
                // thrown from here.
                this.Network.RemoveFromCyclicLoop(this);
                Result.ResultError(this, ErrorId.Connection_Lost, "Connection Failed: Can't start cylic loop").Return(true);
            }
        }

        /// <summary>
        /// Does nothing when the state is already Off. Otherwise it leaves the cyclic loop, stops
        /// the rediscovery loop, and sends the release request and waits for the reply. Exceptions
        /// from the release or the wait are logged and ignored.
        /// </summary>
        private void Disconnect()
        {
            if (this.CyclicState == CyclicState.Off)
            {
                return;
            }

            Exception ex = null;

            this.Network.RemoveFromCyclicLoop(this);

            // Passing false only clears _isStopModeRunning, so a running rediscovery task ends
            // after its current pass.
            this.HandleStopMode(false);

            try
            {
                this.Network.UdpTransport.ReleaseRequest(this);
                this.FinishService();
            }
            catch (Exception e)
            {
                Logger.WriteInfo(this, "Disconnect Exception is ignored: " + e.Message);
            }

            this.HandleFinalException(ex);
        }


        // in stop-mode condition, device has disabled ethernet
        // -> adapter has deleted device from list
        // -> device must rediscover
        private void HandleStopMode(bool enable)
        {
            // Enabling while the loop is running, or disabling while it is not, does nothing.
            // Disabling a running loop just clears the flag. Enabling an idle loop sets the flag
            // and starts a background task that is not awaited.
            if (enable && this._isStopModeRunning)
            {
                return;
            }

            if (!enable && !this._isStopModeRunning)
            {
                return;
            }

            if (!enable && this._isStopModeRunning)
            {
                this._isStopModeRunning = false;
                return;
            }

            this._isStopModeRunning = true;

            Logger.WriteInfo(this, "Handle Stop-Mode-Loop started");

            // ReSharper disable once UnusedVariable
            var wt = Task.Run(async () =>
            {
                // Each pass awaits a full device discovery and then a 500 ms delay, so clearing
                // the flag takes effect only once the current pass is done.
                while (this._isStopModeRunning)
                {
                    await this.Adapter.DiscoverDevicesAsync(false);
                    await Task.Delay(500);
                }

                Logger.WriteInfo(this, "Handle Stop-Mode-Loop stopped");
                this._isStopModeRunning = false;
            });
        }


        /// <summary>
        /// Reads one DCP option from the device at PhysicalAddress without needing a connection;
        /// the reply is awaited and converted by FinishService(true).
        /// </summary>
        private Result GetDcpValue(BlockOptions blockOption)
        {
            var blockOptionName = string.Format("Get DCP Value ({0})", blockOption);
            Logger.WriteInfo(this, "==> " + blockOptionName);
            Result result;
            var started = false;

            try
            {
                if (!this.HandleStartService(blockOptionName, false, out result))
                {
                    return result;
                }
                started = true;


                this.Network.EthernetTransport.SendGetDcpValue(this.PhysicalAddress, blockOption);
                return this.FinishService(true);
            }
            catch (Exception ex)
            {
                if (started)
                {
                    lock (this._lockBusy)
                    {
                        this._isBusy = false;
                    }
                }
                return this.HandleFinalException(ex);
            }
        }

        /// <summary>
        /// The meaning of value depends on the option: the station name as a string (via ToString),
        /// an IpInfo for IP_IP, and no value for factory reset or signal. An unsupported option
        /// throws inside the try, so it comes back as an error result with the busy flag released.
        /// </summary>
        private Result SetDcpValue(BlockOptions blockOption, object value = null)
        {
            var blockOptionName = string.Format("Set DCP Value ({0})", blockOption);
            Logger.WriteInfo(this, "==> " + blockOptionName);
            Result result;
            var started = false;

            try
            {
                if (!this.HandleStartService(blockOptionName, false, out result))
                {
                    return result;
                }
                started = true;

                switch (blockOption)
                {
                    case BlockOptions.DeviceProperties_NameOfStation:
                        {
                            // A null value throws here; the catch turns it into an error result.
                            this.Network.EthernetTransport.SendSetNameRequest(this.PhysicalAddress, value.ToString());
                            break;
                        }

                    case BlockOptions.IP_IP:
                        {
                            var ipInfo = value as IpInfo;
                            this.Network.EthernetTransport.SendSetIpAddressRequest(this.PhysicalAddress, ipInfo);
                            break;
                        }

                    case BlockOptions.VendorSpecific_RESET_TO_FACTORY:
                        {
                            this.Network.EthernetTransport.SendSetFactoryResetRequest(this.PhysicalAddress);
                            break;
                        }

                    case BlockOptions.VendorSpecific_SIGNAL_VALUE:
                        {
                            this.Network.EthernetTransport.SendSetSignalRequest(this.PhysicalAddress);
                            break;
                        }

                    default:
                        throw new InvalidOperationException(string.Format("DCP service not supported: {0}", blockOption));
                        
                }



                return this.FinishService(true);
            }
            catch (Exception ex)
            {
                if (started)
                {
                    lock (this._lockBusy)
                    {
                        this._isBusy = false;
                    }
                }
                return this.HandleFinalException(ex);
            }
        }


        private bool HandleStartService(string text, out Result result)
        {
            return this.HandleStartService(text, true, out result);
        }

        /// <summary>
        /// Claims the device for one service. After the busy flag is taken, each later check that
        /// fails releases the flag itself, because the caller returns without reaching a finish
        /// step.
        /// </summary>
        private bool HandleStartService(string text, bool mustBeConnected, out Result result)
        {
            Logger.WriteInfo(this, text);

            lock (this._lockBusy)
            {
                // A concurrent caller fails at once with Device_Busy rather than waiting for the
                // running service.
                if (this._isBusy)
                {
                    result = this.HandleFinalException(new FieldbusException(ErrorId.Device_Busy, text));
                    return false;
                }

                this._isBusy = true;
            }

            if( mustBeConnected && !IsConnected)
            {
                this._isBusy = false;
                result = this.HandleFinalException(new FieldbusException(ErrorId.Connection_Lost, text));
                return false;
            }

            // Clearing the event and EventProtocol before the request is sent keeps an earlier
            // reply from satisfying this service's wait.
            this._udpResponseEvent.Reset();
            this.EventProtocol = null;

            if (this.Network?.UdpTransport == null)
            {
                this._isBusy = false;
                result = this.HandleFinalException(new FieldbusException(ErrorId.Argument_Null, text));
                return false;
            }

            // On success, result is null; callers use it only when false is returned.
            result = null;
            return true;
        }

        private Result FinishService(bool isDataExpected = false)
        {
            return this.HandleFinalException(this.HandleFinishService(isDataExpected));
        }

        /// <summary>
        /// Turns the wait into one of three failures: a timeout (the message says whether any reply
        /// had arrived), a signal with no reply stored, or a reply with a nonzero Status. One
        /// particular status value maps to Invalid_Data_Format, and every other nonzero status maps
        /// to Response_Invalid.
        /// </summary>
        private Result HandleFinishService(bool isDataExpected = false)
        {
            FieldbusException fbEx = null;

            // The wait is bounded by the fieldbus ResponseTimeout setting, in milliseconds.
            if (!this._udpResponseEvent.WaitOne(this.Fieldbus.Settings.ResponseTimeout.Value))
            {
                fbEx = new FieldbusException(ErrorId.Response_Invalid,
                    string.Format("Timeout ({0} ms), EventProtocol {1}valid, Status = 0x{2:X8}",
                    this.Fieldbus.Settings.ResponseTimeout.Value, this.EventProtocol == null ? "in" : String.Empty, this.EventProtocol?.Status));
            }
            else if (this.EventProtocol == null)
            {
                fbEx = new FieldbusException(ErrorId.Response_Invalid, "Response invalid (EventProtocol = null, no timeout)");
            }
            else if (this.EventProtocol.Status > 0)
            {
                var error = ErrorId.Response_Invalid;

                if (this.EventProtocol.Status == 0xDE80B000)
                {
                    error = ErrorId.Invalid_Data_Format;
                }

                fbEx = new FieldbusException(error, string.Format("Response Status Error: 0x{0:X8}", this.EventProtocol.Status));
            }

            var result = new PnetResult(this);
            result.AddError(fbEx);

            // Here a finished service clears the busy flag (a service's catch clears it after an
            // exception). Every HandleStartService call that returns true needs a matching
            // HandleFinishService or FinishService, or each later service fails with Device_Busy.
            lock (this._lockBusy)
            {
                this._isBusy = false;
            }

            return result;
        }

        /// <summary>
        /// Wraps an exception in a PnetResult for this device and passes it through Return(false);
        /// the overload below does the same for an existing result.
        /// </summary>
        private  Result HandleFinalException(Exception ex)
        {
            var result = new PnetResult(this);
            result.AddError(ex);
            return result.Return(false);
        }

        private Result HandleFinalException(Result result)
        {
            return result.Return(false);
        }
    }
}
