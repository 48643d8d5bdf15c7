/*
 * Runs PROFINET communication for one network card: discovers devices, tracks them, and exchanges
 * cyclic and alarm frames with them. Open builds the raw Ethernet transport from PcapAdapter,
 * hooks its DCP, alarm and cyclic events, and creates the UDP transport; Close undoes this in
 * reverse after switching every device off. DCP identify responses fill _discoveredDevices, which
 * InternDiscoverDevices polls after each identify broadcast. Incoming cyclic frames update a
 * device's input image and start a background loop that sends output frames to every device in
 * _devicesInLoop at a clamped period. The same loop drops devices whose input count stops
 * advancing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using System.Net;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RT;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ProfinetIO;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    #region Classes

    public class ProfinetAdapter : AdapterBase
    {
        #region IAdapter

        /// <summary>
        /// Reading this property calls Open, so checking validity opens the transports as a side
        /// effect; it returns true at once when they are already open.
        /// </summary>
        public override bool IsValid { get { return Open(); } }

        public string NetworkId { get; internal set; }
        public IPAddress IpAddress { get; internal set; }
        public IPAddress SubnetMask { get; internal set; }
        public bool IsDhcpActive { get; internal set; }

        #endregion IAdapter

        #region Fields

        internal PnetEthernetTransport EthernetTransport = null;
        internal PnetUdpTransport UdpTransport = null;
        /// <summary>
        /// Open builds an Ethernet transport from this handle only when the handle is set and no
        /// transport exists yet.
        /// </summary>
        internal object PcapAdapter = null;
        internal bool IsFound = true;

        #endregion Fields

        #region Properties

        /// <summary>
        /// False whenever no Ethernet transport exists, as after Close; otherwise it reports the
        /// transport's own state.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (EthernetTransport == null)
                {
                    return false;
                }
                return EthernetTransport.IsOpen;
            }
        }

        #endregion Properties

        /// <summary>
        /// The cyclic loop sets this event when it starts and resets it when it ends;
        /// CyclicLoopStoppedEvent does the opposite, so other code can wait on either transition.
        /// </summary>
        internal ManualResetEvent CyclicLoopStartedEvent = new ManualResetEvent(false);
        internal ManualResetEvent CyclicLoopStoppedEvent = new ManualResetEvent(false);


        #region Constructor

        /// <summary>
        /// DiscoveryTimeout of 500 gives InternDiscoverDevices ten 50 ms polls per round.
        /// OutputCycleTime sets the cyclic loop period, while Open copies InputCycleTime into both
        /// UDP cycle times.
        /// </summary>
        public ProfinetAdapter(IFieldbus parent) : base(parent)
        {
            Settings = new ProfinetAdapterSettings();
            IsFound = true;
            DiscoveryTimeout = 500;
            Settings.InputCycleTime.Init(16);
            Settings.OutputCycleTime.Init(100);
        }

        #endregion Constructor

        #region Public Methods

        bool Open()
        {
            if (IsOpen)
            {
                return true;
            }
            if (PcapAdapter != null && EthernetTransport == null)
            {
                EthernetTransport = new PnetEthernetTransport(Fieldbus, PcapAdapter);
            }
            // Event handlers are attached only after the transport reports open, so a failed open
            // leaves none attached.
            EthernetTransport.Open();
            if (!IsOpen)
            {
                // Close disposes and nulls the transport, so the next Open builds a fresh one from
                // PcapAdapter.
                Close();
                Logger.WriteError(Fieldbus, ErrorId.InternalError, "Can't open Ethernet Tansport");
                return false;
            }
            EthernetTransport.OnDcpMessage += EthernetTransport_OnDcpMessage;
            EthernetTransport.OnAcyclicMessage += EthernetTransport_OnAcyclicMessage;
            EthernetTransport.OnCyclicMessage += EthernetTransport_OnCyclicMessage;
            UdpTransport = new PnetUdpTransport(Fieldbus, this);
            try
            {
                // Convert.ToUInt16 throws for values above 65535 or below zero. The catch then
                // closes everything, so the final IsOpen returns false.
                var milliseconds = Convert.ToUInt16(Settings.InputCycleTime.Value);
                UdpTransport.InputCycleTimeMs = milliseconds;
                UdpTransport.OutputCycleTimeMs = milliseconds;
            }
            catch (Exception ex)
            {
                Close();
                Logger.WriteError(Fieldbus, ErrorId.NotConnected,
                    $"{ex.Message} --> input cycle = {Settings.InputCycleTime.Value} ms, output cycle = {Settings.OutputCycleTime.Value} ms");
            }
            return IsOpen;
        }

        /// <summary>
        /// Stops discovery first so no new devices appear, then switches every device off before
        /// clearing the list and tearing down the transports. The null checks let it run when the
        /// transports were never created, so Dispose and a failed Open can both call it.
        /// </summary>
        public void Close()
        {
            StopDeviceDiscovery();
            // Task.Run moves the async state changes to the thread pool, and GetResult blocks the
            // caller until every device has been switched off in turn.
            Task.Run(async () =>
            {
                foreach (var device in GetDevices())
                {
                    await device.ChangeCyclicStateAsync(CyclicState.Off).ConfigureAwait(false);
                }
            }).GetAwaiter().GetResult();

            ClearDevices();
            if (EthernetTransport != null)
            {
                EthernetTransport.OnDcpMessage -= EthernetTransport_OnDcpMessage;
                EthernetTransport.OnAcyclicMessage -= EthernetTransport_OnAcyclicMessage;
                EthernetTransport.OnCyclicMessage -= EthernetTransport_OnCyclicMessage;
            }

            if (UdpTransport != null)
            {
                UdpTransport.Close();
                UdpTransport = null;
            }

            EthernetTransport?.Dispose();
            EthernetTransport = null;
        }

        #endregion Public Methods

        #region Overrides

        /// <summary>
        /// The DCP handler fills this list on the transport's thread while discovery and MAC lookup
        /// read it, so every access locks the list itself.
        /// </summary>
        readonly List<IDevice> _discoveredDevices = new List<IDevice>();
        /// <summary>
        /// Devices that receive output frames from the cyclic loop; guarded by _devicesInLoopLock
        /// together with IsCyclicLoopRunning.
        /// </summary>
        readonly List<ProfinetDevice> _devicesInLoop = new List<ProfinetDevice>();
        object _devicesInLoopLock = new object();
        /// <summary>
        /// Cycle counter written into each outgoing cyclic frame. It is shared by all devices,
        /// advanced by ioParInc after each send, and wraps at 65536 as a ushort.
        /// </summary>
        ushort _cycCnt = 1100;

        /// <summary>
        /// Each round clears the found list, broadcasts an identify request and polls in 50 ms
        /// steps, then yields the devices whose GetDeviceInfo succeeds. Without freeRun only one
        /// round runs. With freeRun, a null is yielded between rounds, which repeat until discovery
        /// is canceled or the first-device stop triggers.
        /// </summary>
        protected override IEnumerable<IDevice> InternDiscoverDevices(bool freeRun = false)
        {
            while (!DiscoveryIsCanceled)
            {
                lock (_discoveredDevices)
                {
                    _discoveredDevices.Clear();
                }
                EthernetTransport.SendIdentifyBroadcast();
                bool doBreak = false;
                const int sleep = 50;
                // Integer division: a 500 ms timeout gives 10 polls, while 30 ms gives 0, which
                // the next step raises to one poll.
                var timeout = DiscoveryTimeout / sleep;
                if (timeout == 0)
                {
                    timeout = 1;
                }
                while ((timeout-- > 0) && (!DiscoveryIsCanceled))
                {
                    // With EnableDiscoveryStopByFirstDevice the round ends on the first poll that
                    // sees any response. doBreak also ends free-run mode after this round.
                    doBreak = EnableDiscoveryStopByFirstDevice && (_discoveredDevices.Count > 0);
                    if (doBreak)
                    {
                        break;
                    }
                    Thread.Sleep(sleep);
                }

                IDevice[] found;
                lock (_discoveredDevices)
                {
                    // The snapshot is taken under the lock because the DCP handler may keep adding
                    // devices while GetDeviceInfo runs below.
                    found = _discoveredDevices.ToArray();
                }
                foreach (var device in found)
                {
                    try
                    {
                        ((ProfinetDevice)device).GetDeviceInfo();
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError(this, ErrorId.InternalError, ex.Message);
                        // A device whose info query throws is logged and not yielded, and it keeps
                        // its IsFoundByDiscovery state.
                        continue;
                    }
                    ((DeviceBase)device).IsFoundByDiscovery = true;
                    yield return device;
                }
                if ((freeRun == false) || doBreak)
                {
                    break;
                }
                yield return null;
            }
        }

        public override void Dispose()
        {
            Close();
            base.Dispose();
        }

        /// <summary>
        /// An address containing a dot is treated as an IP and resolved by the base class. Any
        /// other address is taken as a MAC, and its colons are removed before the exact string
        /// match, so "00:1B:..." is looked up as "001B...".
        /// </summary>
        public override IDevice GetDevice(string address)
        {
            if (address.Contains("."))
            {
                return base.GetDevice(address);
            }
            else
            {
                return GetDeviceOfMacAddr(address.Replace(":", ""));
            }
        }

        /// <summary>
        /// Returns null when CheckIfIpMatch accepts the device IP for the card's IP and subnet
        /// mask; otherwise it returns a readable message that the DCP handler logs.
        /// </summary>
        public string GetIpAddressError(IPAddress deviceIp)
        {
            if (PnetEthernetTransport.CheckIfIpMatch(IpAddress, SubnetMask, deviceIp))
            {
                return null;
            }
            return $"Network card IP-Address ({IpAddress}) in subnet does not fit to IP-Address of target device ({deviceIp}) . Adjust IP-Address (and Subnet-Mask) in network card or device.";
        }

        #endregion Overrides

        #region Internal Methods

        internal IDevice GetDevice(PhysicalAddress macAddr)
        {
            return GetDeviceOfMacAddr(macAddr.ToString());
        }

        #endregion Internal Methods

        #region Event Handler

        /// <summary>
        /// Looks up the sender by source MAC and ignores frames from unknown devices or with no
        /// payload. It copies exactly dataLength bytes into the input image, then makes sure the
        /// output loop is running.
        /// </summary>
        private void EthernetTransport_OnCyclicMessage(ConnectionInfoEthernet sender, ushort cycleCounter, DataStatus dataStatus, TransferStatus transferStatus, Stream data, int dataLength)
        {
            var device = (ProfinetDevice)GetDevice(sender.Source);
            if (device == null)
            {
                return;
            }

            var settings = (ProfinetSettings)device.Fieldbus.Settings;

            if (data == null || dataLength <= 0)
            {
                return;
            }
            var bytes = new byte[dataLength];
            var received = 0;
            int count;
            // Stream.Read may return fewer bytes than requested, so reading repeats until
            // dataLength bytes arrive or the stream returns 0. A short frame is then dropped.
            while (received < dataLength && (count = data.Read(bytes, received, dataLength - received)) > 0)
            {
                received += count;
            }
            if (received != dataLength)
            {
                return;
            }
            if ((device.DeviceDescription != null) && device.DeviceDescription.IsValid)
            {
                device.DeviceDescription.InputImage.UpdateImage(bytes, settings.NumberOfSubslots.Value - 1, 0);
                // The cyclic loop's timeout check compares this counter with lastCyclicInputCount,
                // so it advances only when the frame actually updated an image.
                device.cyclicInputCount++;
            }
            if (device.cyclicInputCount % 10 == 0)
            {
                Logger.WriteInfo(this, $"I ({device.cyclicInputCount}) [{dataLength}]: {BitConverter.ToString(bytes)}");
            }

            if (StopCyclicLoop == true)
            {
                return;
            }
            // Arriving input data is what starts the output loop; StartCyclicLoop returns
            // immediately if a loop is already running.
            StartCyclicLoop();
        }

        /// <summary>
        /// Devices without a description are ignored and duplicates are not added. Adding does not
        /// start the loop by itself.
        /// </summary>
        internal void AddToCyclicLoop(ProfinetDevice device)
        {
            if ((device?.DeviceDescription == null))
            { return; }
            lock (_devicesInLoopLock)
            {
                if (_devicesInLoop.Contains(device) == false)
                {
                    _devicesInLoop.Add(device);
                }
            }
        }

        internal void RemoveFromCyclicLoop(ProfinetDevice device)
        {
            if (device == null)
            {
                return;
            }
            lock (_devicesInLoopLock)
            {
                if (_devicesInLoop.Contains(device))
                {
                    _devicesInLoop.Remove(device);
                }
            }
        }

        /// <summary>
        /// The loop checks this flag after each device and before sleeping. StartCyclicLoop clears
        /// it, and while it is set, incoming frames do not restart the loop.
        /// </summary>
        bool StopCyclicLoop = false;
        bool IsCyclicLoopRunning = false;
        /// <summary>
        /// The check and set of IsCyclicLoopRunning happen under one lock, so concurrent callers
        /// start at most one loop task.
        /// </summary>
        internal void StartCyclicLoop()
        {
            lock (_devicesInLoopLock)
            {
                if (IsCyclicLoopRunning)
                {
                    return;
                }
                StopCyclicLoop = false;
                IsCyclicLoopRunning = true;
            }
            Task.Run(() =>
            {
                // The period is clamped to 30–600 ms; for example, 10 becomes 30 and 1000 becomes
                // 600.
                var planningCycle = Settings.OutputCycleTime.Value;
                if (planningCycle < 30)
                {
                    planningCycle = 30;
                }
                if (planningCycle > 600)
                {
                    planningCycle = 600;
                }
                // Integer division first: 100 ms gives 33 * 100 = 3300, 30 ms gives 1000 and 600
                // ms gives 20000, which all fit in a ushort.
                ushort ioParInc = (ushort)((planningCycle / 3) * 100); // reduction_ratio * 100
                // At 100 ms the limit is 11. The counter exceeds it on the 12th pass and is reset,
                // so each device in the loop is checked about every 1.2 s.
                int observeLimit = 1 + 1000 / planningCycle;
                int observeCounter = 0;
                Logger.WriteInfo(this, $"-> Cyclic Loop Started with delay = {planningCycle} ms, observe value = {observeLimit}");
                CyclicLoopStoppedEvent.Reset();
                CyclicLoopStartedEvent.Set();
                // The loop also ends once the list is empty, for example after the timeout check
                // or an exception removes the last device.
                while ((StopCyclicLoop == false) && (_devicesInLoop.Count > 0))
                {
                    var observe = ++observeCounter > observeLimit;
                    if (observe)
                    {
                        observeCounter = 0;
                    }
                    // Iterating a snapshot lets devices be removed during the pass, and the
                    // Contains check skips any device already removed.
                    foreach (var device in _devicesInLoop.ToArray())
                    {
                        if (_devicesInLoop.Contains(device) == false)
                        {
                            continue;
                        }
                        try
                        {
                            var inputImage = device.DeviceDescription.InputImage;
                            var outputImage = device.DeviceDescription.OutputImage;
                            var settings = (ProfinetSettings)device.Fieldbus.Settings;
                            // Devices in the Undefined state skip the timeout check but still
                            // receive output frames.
                            if (device.CyclicState != CyclicState.Undefined)
                            {
                                // observeCounter counts loop passes, so every device in the loop
                                // is checked on the same pass. About once per
                                // second per device, an unchanged input count means the device is
                                // stopped.
                                if (observe)
                                {
                                    if (device.lastCyclicInputCount == device.cyclicInputCount)
                                    {
                                        Logger.WriteError(device, ErrorId.Timeout, "Timeout: No cyclic input data -> Switch to STOPP state");
                                        RemoveFromCyclicLoop(device);
                                        // The state change task is not awaited, and this pass
                                        // still builds and sends this device's frame below.
                                        var taskChange = device.ChangeCyclicStateAsync(CyclicState.Stop);
                                    }
                                    device.lastCyclicInputCount = device.cyclicInputCount;
                                }
                            }

                            device.LogWriteImage(true);
                            var outputImageLength = outputImage.ByteCount;
                            ushort subslotLenght = settings.NumberOfSubslots.Value;
                            const ushort FrameId = 0xC001; //0xC000 bis 0xFBFF -> CReqPdu - R-Device: 0xFE00 -> Management (DFP/MGC)
                            // Frame layout: NumberOfSubslots bytes of 0x80, then the output data,
                            // then one more 0x80, with any remaining bytes zero. With 2 subslots
                            // and 4 output bytes, bytes 0–1 and 6 are 0x80 and bytes 2–5 carry
                            // data.
                            var image = new byte[settings.IocrDataLength.Value];
                            for (int idx = 0; idx < subslotLenght; idx++)
                            {
                                image[idx] = 0x80;
                            }
                            image[subslotLenght + outputImageLength] = 0x80;
                            // Without useCyclicData or an output image, the data bytes stay zero
                            // but the frame is still sent.
                            if (device.useCyclicData && (outputImage.Image != null))
                            {
                                Array.Copy(outputImage.Image, 0, image, subslotLenght, outputImageLength);
                                device.LogWriteImage(false);
                            }
                            EthernetTransport.SendCyclicData(device.PhysicalAddress, FrameId, _cycCnt, image);
                            // Because the counter advances after each send, devices in the same
                            // pass get different counter values; for example, 1100 and then 4400
                            // at 100 ms.
                            _cycCnt += ioParInc;
                        }
                        catch (Exception ex)
                        {
                            // Any exception while building or sending a device's frame, such as an
                            // index beyond IocrDataLength, is logged and drops only that device.
                            Logger.WriteError(device, ErrorId.CommunicationError, ex.Message);
                            RemoveFromCyclicLoop(device);
                        }
                        if (StopCyclicLoop == true)
                        {
                            break;
                        }
                    }
                    // Skipping the sleep when a stop is requested lets the loop exit at once.
                    if (StopCyclicLoop == false)
                    {
                        Thread.Sleep(planningCycle);
                    }
                }
                // The list is cleared, so devices must be added again before the next loop. The
                // running flag is cleared under the lock so a racing StartCyclicLoop either sees
                // the old loop or starts a new one.
                lock (_devicesInLoopLock)
                {
                    _devicesInLoop.Clear();
                    IsCyclicLoopRunning = false;
                    CyclicLoopStoppedEvent.Set();
                    CyclicLoopStartedEvent.Reset();
                }
                Logger.WriteInfo(this, @"-> Cyclic Loop Finished");
            });
        }

        /// <summary>
        /// Logs each alarm from a known device and forwards it as a message event. It sends an
        /// acknowledgement when AckReq is set and switches the device off for error status with
        /// ErrorCode2 of 0x18 or 5.
        /// </summary>
        private void EthernetTransport_OnAcyclicMessage(ConnectionInfoEthernet sender, ushort alarmDestinationEndpoint, ushort alarmSourceEndpoint, PDUTypes pduType, AddFlags addFlags, ushort sendSeqNum, ushort ackSeqNum, ushort varPartLen, Stream data)
        {

            var addInfo = @"";
            var device = (ProfinetDevice)GetDevice(sender.Source);
            var toRemove = false;
            var sendAck = false;
            if (device == null)
            {
                return;
            }

            if ((pduType & PDUTypes.ErrFlag) == PDUTypes.ErrFlag)
            {
                var status = new PNIOStatus();
                status.Deserialize(data);
                addInfo = status.ToString();
                toRemove = ((status.ErrorCode2 == 0x18) || (status.ErrorCode2 == 05));
            }
            if ((pduType & PDUTypes.AckReq) == PDUTypes.AckReq)
            {
                sendAck = true;
            }

            // TypeMask keeps only the PDU type bits, so the flag bits do not appear in the logged
            // name.
            var pduName = ((PDUTypes)(byte)(pduType & PDUTypes.TypeMask)).ToString();
            string msg = "Alarm Message: " + pduName + " - \"" + addInfo + "\"";
            Logger.WriteInfo(device, msg);
            device.InvokeMessageReceivedEvent(msg);
            if (sendAck)
            {
                Logger.WriteInfo(this, "Send Alarm Ack");
                // The ack keeps the upper four bits of the received PDU type and puts TypeAck in
                // the lower four.
                var ackPduType = (PDUTypes)(byte)(((byte)pduType & 0xF0) | (byte)PDUTypes.TypeAck);
                // Endpoints and sequence numbers are passed in the reverse order of the handler's
                // parameters.
                EthernetTransport.SendAlarmAck(
                    sender.Source,
                    alarmSourceEndpoint,
                    alarmDestinationEndpoint,
                    ackPduType,
                    addFlags,
                    ackSeqNum,
                    sendSeqNum);
            }
            if (toRemove)
            {
                try
                {
                    // The returned task is not awaited, so the try only catches exceptions thrown
                    // before the call returns.
                    device.ChangeCyclicStateAsync(CyclicState.Off);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Get/Set responses with a ResponseStatus block and Set requests are forwarded to an
        /// already known device. Identify responses with name, IP and device ID blocks create or
        /// update a device and add it to the discovered list.
        /// </summary>
        private void EthernetTransport_OnDcpMessage(ConnectionInfoEthernet sender, ServiceIds serviceId, uint xid, ushort responseDelayFactor, Dictionary<BlockOptions, object> blocks)
        {
            if (blocks == null)
            {
                return;
            }
            var macAddr = sender.Source.ToString();
            var device = GetDeviceOfMacAddr(macAddr);
            if (serviceId == (ServiceIds.GetSet | ServiceIds.Response))
            {
                if (device == null)
                {
                    return;
                }
                object statusBlock;
                if (!blocks.TryGetValue(BlockOptions.Control | BlockOptions.Response, out statusBlock) || !(statusBlock is ResponseStatus))
                {
                    return;
                }
                var message = new ProfiNetUDPProtocol();
                var status = (ResponseStatus)statusBlock;
                message.Status = status.Error;
                message.ServiceId = serviceId;
                message.Blocks = blocks;
                device.ResponseReceived(message);
            }
            if (serviceId == ServiceIds.Set)
            {
                if (device == null)
                {
                    return;
                }
                var message = new ProfiNetUDPProtocol();
                message.ServiceId = serviceId;
                message.Blocks = blocks;
                device.ResponseReceived(message);
            }
            if (serviceId == (ServiceIds.Identify | ServiceIds.Response))
            {
                object nameBlock;
                object ipBlock;
                object idBlock;
                if (!blocks.TryGetValue(BlockOptions.DeviceProperties | BlockOptions.NameOfStation, out nameBlock)
                    || !blocks.TryGetValue(BlockOptions.IP | BlockOptions.IPParameter, out ipBlock)
                    || !blocks.TryGetValue(BlockOptions.DeviceProperties | BlockOptions.DeviceId, out idBlock))
                {
                    return;
                }
                var deviceName = nameBlock as string;
                var ipInfo = ipBlock as IpInfo;
                var idInfo = idBlock as DeviceIdInfo;
                // A response missing any of the three blocks, or holding a block of another type,
                // is ignored.
                if (deviceName == null || ipInfo == null || ipInfo.Ip == null || ipInfo.SubnetMask == null || idInfo == null)
                {
                    return;
                }
                if (device == null)
                {
                    // An unknown MAC gets a new device, while a known one only has its address
                    // updated; both paths then get the same values written.
                    device = new ProfinetDevice(this, deviceName, ipInfo.Ip.ToString());
                }
                else
                {
                    device.Address = ipInfo.Ip.ToString();
                }
                ((ProfinetDeviceValues)device.DeviceValues).IpAddress.Value = ipInfo.Ip.ToString();
                ((ProfinetDeviceValues)device.DeviceValues).SubnetMask.Value = ipInfo.SubnetMask.ToString();
                device.Network = this;
                device.IpInfo = ipInfo;
                device.IdInfo = idInfo;
                device.MacAddress = macAddr;
                device.PhysicalAddress = sender.Source;
                lock (_discoveredDevices)
                {
                    // InternDiscoverDevices polls this list, so a device added here is yielded by
                    // the current discovery round.
                    _discoveredDevices.Add(device);
                }
                string error = GetIpAddressError(ipInfo.Ip);
                if (string.IsNullOrWhiteSpace(error) == false)
                {
                    // A subnet mismatch still leaves the device in the discovered list, marked
                    // with AddressDoesNotMatch.
                    device.AddressDoesNotMatch = true;
                    Logger.WriteError(this, ErrorId.InternalError, error);
                }
                Logger.WriteInfo(this, $"Network card: IP-Adress = {IpAddress}, Subnet = {SubnetMask}, DHCP activ = {IsDhcpActive}");
            }
        }

        /// <summary>
        /// Searches the registered devices first, then a locked snapshot of the discovered list, so
        /// devices that are only discovered can still be found. It returns null when no device
        /// matches the exact MAC string.
        /// </summary>
        private ProfinetDevice GetDeviceOfMacAddr(string macAddr)
        {
            foreach (var device in GetDevices())
            {
                var profinetDevice = device as ProfinetDevice;
                if ((profinetDevice != null) && (profinetDevice.MacAddress == macAddr))
                {
                    return profinetDevice;
                }
            }
            IDevice[] found;
            lock (_discoveredDevices)
            {
                found = _discoveredDevices.ToArray();
            }
            foreach (var device in found)
            {
                var profinetDevice = device as ProfinetDevice;
                if ((profinetDevice != null) && (profinetDevice.MacAddress == macAddr))
                {
                    return profinetDevice;
                }
            }
            return null;
        }

        #endregion Event Handler
    }

    #endregion Classes
}
