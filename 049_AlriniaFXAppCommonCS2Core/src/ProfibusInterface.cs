/*
 * Drives a PROFIBUS master card as an IoInterface: it finds the card, discovers slaves through the
 * live list, connects to one slave and moves data by cyclic process image (DP-V0) or acyclic
 * slot/index reads and writes (DP-V1). Every public operation goes through WriteNextOperationMode,
 * which walks ProcessImageOperationMode one step at a time between Undefined, None, Stop, Reset
 * and Operate, running the setup or teardown tied to each step. The blocking service calls run
 * inside Task.Run, and exceptions are captured there and raised again on the caller's side. The
 * request structs filled by InitDescriptionBlocks are shared templates whose per-call fields each
 * method overwrites before sending. When a step fails, FinishOperation tears the stack down to
 * Undefined.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;
using Alrinia.Common.Service.Renlanix.Setting;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.FX.App.Common.CS2.Core
{
    using Alrinia.FX.App.Common.CS2.Core.Profibus;

    /// <summary>
    /// Keeps a single stack state in ProcessImageOperationMode and a single connected slave
    /// address. Callers therefore move the bus between modes with WriteNextOperationMode or
    /// WriteOperationModeAsync and do not call the per-step handlers directly.
    /// </summary>
    public class ProfibusInterface : IoInterface, IProfibusInterface
    {
        /// <summary>
        /// Wrapper for every service call to the card, created once in the constructor and disposed
        /// in NativeDispose.
        /// </summary>
        private ProfibusServices _pbServ;
        /// <summary>
        /// Address of the current slave. InvalidAddress means no slave is selected, and
        /// WriteInitOrDeInitV0OrV1 then de-initialises instead of initialising.
        /// </summary>
        private byte _connectedDeviceAddr;
        /// <summary>
        /// Marker value for "no slave". It is written after a failed parse, on disconnect and in
        /// FinishOperation.
        /// </summary>
        private const byte             InvalidAddress = 255;

        /// <summary>
        /// Set by NativeStopDiscoverDevices and read by the discovery wait loops so that they end
        /// early. Connect, disconnect and discovery each reset it to false when they start.
        /// </summary>
        private bool _isStopped;
        private int _freeRunCycleTime;

        /// <summary>
        /// Request templates sent by ref to the service layer. They are filled by
        /// InitDescriptionBlocks, and fields such as rem_add, slot_number, index and length are
        /// overwritten before each call. The read request is shared by NativeWriteAsync, ReadDPV1
        /// and _ReadTag, so each of them leaves it in a different state.
        /// </summary>
        private TFmbSetConfigurationReq _pbSetConfigurationReq;
        private TDpInitMasterReq        _pbInitMasterReq;
        private TFmbSetBusparameterReq  _pbSetBusparameterReq;
        private TDpActParamReq          _pbActParamReq;
        private TDpSlaveDiagReq         _pbSlaveDiagReq;
        private TDpInitiateReq          _pbInitiateReq;
        private TDpWriteReq             _pbWriteReq;
        private TDpReadReq              _pbReadReq;
        private TDpAbortReq             _pbAbortReq;
        private TDpDownloadReq          _pbDownloadReq;
        private TDpGetSlaveParamReq     _pbGetSlaveParamReq;

        private bool _onCycleEvent;
        /// <summary>
        /// True while OnCycleReceiveFreeRunEvent is subscribed. It keeps EnableFreeRunEvent from
        /// subscribing twice and lets the handler ignore callbacks that arrive after
        /// DisableFreeRunEvent.
        /// </summary>
        private bool _isFreeRunEventActive;

        #region Properties

        public SoftingVersions SoftingVersions { get; set; }
        /// <summary>
        /// When true, discovery leaves the stack in None when it finishes. Otherwise discovery
        /// tears the stack down to Undefined.
        /// </summary>
        public bool KeepInOperation { get; set; }
        /// <summary>
        /// Input and output sizes of the slave's process image. WriteInitDpV0 and _ReadSlaveInfo
        /// fill them from the slave info, and WriteDeInitDpV0 sets both to zero.
        /// </summary>
        public int  ProcessImageInputNumber { get; set; }
        public int  ProcessImageOutputNumber { get; set; }
        /// <summary>
        /// Current state of the master stack. It changes only in _WriteOperationMode, in
        /// WriteOperationModeOffline's Undefined branch and in FinishOperation, which resets it to
        /// Undefined.
        /// </summary>
        public ProfibusOperationMode ProcessImageOperationMode { get; set; } = ProfibusOperationMode.Undefined;

        // Parameters for bus settings
        public Setting<ProfibusBaudrate> SettingBaudrate { get; set; }
        public Setting<int> SettingSlotTime { get; set; }
        public Setting<int> SettingMinStationDelay { get; set; }
        public Setting<int> SettingMaxStationDelay { get; set; }
        public Setting<int> SettingSetupTime { get; set; }
        public Setting<int> SettingTargetRotationTime { get; set; }
        public Setting<int> SettingGapUpdateFactor { get; set; }
        public Setting<int> SettingHighestStationAddress { get; set; }
        public Setting<int> SettingMaxRetryLimit { get; set; }

        /// <summary>
        /// Bus parameters start at the PROFIBUS DP values for 1.5 MBit/s (times in bit times);
        /// callers overwrite them from the adapter settings before connecting.
        /// </summary>
        public ProfibusInterface()
        {
            ConnectionType = Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType.Profibus;
            _pbServ = new ProfibusServices();

            // The baud rate choices are every value of ProfibusBaudrate. ConvertBaudrate turns the
            // chosen value into the card's code when WriteBusParameter runs.
            SettingBaudrate = new Setting<ProfibusBaudrate>("Baudrate", Enum.GetValues(typeof(ProfibusBaudrate)).Cast<ProfibusBaudrate>().ToList(), ProfibusBaudrate.Baud1500000);
            SettingSlotTime = new Setting<int>("SlotTime", null, 300);
            SettingMinStationDelay = new Setting<int>("MinStationDelay", null, 11);
            SettingMaxStationDelay = new Setting<int>("MaxStationDelay", null, 150);
            SettingSetupTime = new Setting<int>("SetupTime", null, 1);
            SettingTargetRotationTime = new Setting<int>("TargetRotationTime", null, 10000);
            SettingGapUpdateFactor = new Setting<int>("GapUpdateFactor", null, 10);
            SettingHighestStationAddress = new Setting<int>("HighestStationAddress", null, 126);
            SettingMaxRetryLimit = new Setting<int>("MaxRetryLimit", null, 1);
        }

        #endregion

        /// <summary>
        /// Reports at most one adapter, and only when ProfiGetVersions returns 0. Any exception
        /// from the API is logged and swallowed, so a missing card or driver yields an empty
        /// collection instead of an error.
        /// </summary>
        protected override ICollection<Adapter> NativeFindAdapters()
        {
            Collection<Adapter> adapters = new Collection<Adapter>();

            try
            {
                string apiVersion;
                string firmwareVersion;
                if (ProfibusApi.ProfiGetVersions(out apiVersion, out firmwareVersion) == 0)
                {
                    uint serialNumber;
                    ProfibusApi.ProfiGetSerialDeviceNumber(out serialNumber);

                    DebugWriteLine("Profibus Hardware Info (Softing Adapter):");
                    DebugWriteLine($"  Serial Device Number: {serialNumber}");
                    DebugWriteLine("  API-Version         : " + apiVersion);
                    DebugWriteLine("  Firmware-Version    : " + firmwareVersion);

                    // The description combines the firmware version, the API version and the
                    // serial device number so that one card can be told apart from another.
                    Adapter ad = new Adapter("Profibusadapter 1", $"Softing FW={firmwareVersion} / API={apiVersion} / SDN={serialNumber}");
                    adapters.Add(ad);
                }
            }
            catch (Exception ex)
            {
                DebugWriteLine("Profibus Adapter Error: " + ex.Message);
            }

            // An empty result reaches this branch both when the version call returned non-zero and
            // when it threw.
            if (adapters.Count == 0)
            {
                DebugWriteLine("No Profibus Adapter found!");
            }

            return adapters;
        }

        /// <summary>
        /// Builds only the adapter object and does not touch the hardware.
        /// </summary>
        public override Adapter CreateAdapter(string name)
        {
            return new Adapter { Name = name, Description = "PROFIBUS", ConnectionType = ConnectionType };
        }

        protected override void NativeDispose()
        {
            // FinishOperation returns at once when the stack is already Undefined, so disposing an
            // idle interface only disposes the service wrapper.
            FinishOperation();

            _pbServ.Dispose();
        }

        /// <summary>
        /// Discovery runs in three phases. It raises the stack to Stop and lets the free-run event
        /// collect the live list for the discovery timeout. It then drops to None and connects
        /// briefly to each known device to read its identity. Finally it leaves the stack in None
        /// or Undefined according to KeepInOperation. Any failure tears the stack down and hands
        /// the message to ThrowMessage on the caller's side.
        /// </summary>
        protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
            Exception ex = null;
            _isStopped = false;
            string                   msg = "Discovering: ";

            await Task.Run(async () =>
            {
                try
                {
                    // Reaching Stop from Undefined runs SetupEnvironment, then SetupOperation,
                    // then the mode write, then the DP init or de-init step, and fills the live
                    // list when the process image is used.
                    if (!WriteNextOperationMode(ProfibusOperationMode.Stop))
                    {
                        throw new Exception(msg + "Can't initiate Profibus");
                    }

                    EnableFreeRunEvent(); // to read the LiveList

                    const int delay = 1000;
                    // Whole seconds to wait. A timeout of 10000 ms gives 10 one-second waits, and
                    // 1500 ms gives only 1 because of integer division.
                    int timeCounter = SettingDiscoveryTimeout.Value / delay;

                    // Each second NativeStopDiscoverDevices can end the wait through _isStopped,
                    // while the free-run event keeps updating the device list in the background.
                    while (!_isStopped && timeCounter-- > 0)
                    {
                        await Task.Delay(delay);
                    }

                    // Moving from Stop back to None unsubscribes the free-run event, so the live
                    // list stops changing while the device list below is enumerated.
                    if (WriteNextOperationMode(ProfibusOperationMode.None)) // to read the device values
                    {
                        await Task.Delay(500);

                        foreach (Device device in CurrentAdapter.Devices)
                        {
                            DebugWriteLine("Read device values from addr = " + device.Address + ", name = " + device.Name);

                            // Devices whose address is not a number from 0 to 255 are skipped. A
                            // parsed address becomes the connected slave, so the next move to Stop
                            // initialises the DP link for that slave.
                            if (byte.TryParse(device.Address, out _connectedDeviceAddr))
                            {
                                _pbServ.SlaveAddr = _connectedDeviceAddr;
                                if (WriteNextOperationMode(ProfibusOperationMode.Stop))
                                {
                                    // ReadDeviceValuesAsync returns an empty DeviceValues unless
                                    // IsConnected is true, so the flag is raised only for this
                                    // read and cleared again in the finally block.
                                    IsConnected = true;
                                    try
                                    {
                                        DeviceValues deviceValues = await ReadDeviceValuesAsync();
                                        HandleDeviceDiscovery(device.Address, $"({deviceValues.IdentCode.MapToDeviceIdentType()}) {deviceValues.DeviceTag}", Client.Modules.DeviceConnection.Common.Logic.Base.Discovery.EDiscoveringStatus.DiscoveringDone);

                                        DebugWriteLine($"Device values read: ident code  = {deviceValues.IdentCode}, Profibus Id number = {deviceValues.ProfibusIdentNumber}, DD-Version = {deviceValues.DataDefinitionVersion}");

                                        // Returns to None after each device so that the next
                                        // iteration's move to Stop re-runs the full setup with the
                                        // next address.
                                        WriteNextOperationMode(ProfibusOperationMode.None);
                                    }
                                    finally
                                    {
                                        IsConnected = false;
                                    }
                                }
                            }
                        }
                    }

                    // Moving to Undefined from None goes through WriteOperationModeNone, which
                    // calls FinishOperation.
                    ProfibusOperationMode opMode = KeepInOperation ? ProfibusOperationMode.None : ProfibusOperationMode.Undefined;
                    if (!WriteNextOperationMode(opMode))
                    {
                        throw new Exception(msg + $"Can't set Profibus to '{opMode}'. Profibus is reseted.");
                    }

                }
                catch (Exception ex2)
                {
                    // FinishOperation is called here as well because the exception may come from
                    // outside WriteNextOperationMode, which already tears down on its own
                    // failures.
                    ex = ex2;
                    FinishOperation();
                }
            });

            if (ex != null)
            {
                ThrowMessage(ex.Message);
            }
            
       }

   
        /// <summary>
        /// Sets only the flag. The discovery loop notices it at its next one-second check, not at
        /// once.
        /// </summary>
        protected override async Task<bool> NativeStopDiscoverDevices()
        {
            _isStopped = true;
            return true;
        }

        /// <summary>
        /// Returns false without touching the bus when the address cannot be parsed as a byte.
        /// Otherwise it brings the stack to Stop with this slave selected. If any step fails, the
        /// stack is dropped to Undefined and the message is handed to ThrowMessage.
        /// </summary>
        protected override async Task<bool> NativeConnectAsync(string devAddr, CancellationToken cancellationToken)
        {
            Exception ex = null;
            bool ok = true;
            // IsProcessImageUsed selects DP-V0 cyclic exchange; otherwise DP-V1 acyclic services
            // are used, and the message prefix names the one in use.
            string msg = "Connection (DP-V" + (IsProcessImageUsed ? "0" : "1") + "): ";
            _isStopped = false;

            // The parsed value is written straight into the shared slave address field, which
            // later init and read calls use.
            if (!byte.TryParse(devAddr, out _connectedDeviceAddr))
            {
                _connectedDeviceAddr = InvalidAddress;
                return false;
            }
            _pbServ.SlaveAddr = _connectedDeviceAddr;

            await Task.Run(async () =>
            {
                try
                {
                    // Records whether the stack was in Stop, Reset or Operate before this call. In
                    // those cases moving to Stop does not run the DP init step for the new
                    // address: from Stop nothing happens, and the path through Reset only writes
                    // the mode.
                    bool wasRunning = (ProcessImageOperationMode != ProfibusOperationMode.Undefined) && (ProcessImageOperationMode != ProfibusOperationMode.None);
                    if (!WriteNextOperationMode(ProfibusOperationMode.Stop))
                    {
                        throw new Exception(msg + "Can't initiate Profibus");
                    }

                    // Initialises the link to the new slave explicitly, because the Stop
                    // transition above skipped it.
                    if (wasRunning && !WriteInitOrDeInitV0OrV1())
                    {
                        throw new Exception(msg + "Can't initiate Profibus");
                    }
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                    ok = false;
                }

            });

            // Drops the stack to Undefined outside the worker task. If the stack is already
            // Undefined, the call returns true at once.
            if (!ok)
            {
                WriteNextOperationMode(ProfibusOperationMode.Undefined);
            }

            if (ex != null)
            {
                ThrowMessage(ex.Message);
            }

            return ok;
        }

        /// <summary>
        /// Clears the selected slave. In DP-V1 mode it then tears the whole stack down. In DP-V0
        /// mode it leaves the stack in its current mode. Returns true when no error message was
        /// collected.
        /// </summary>
        protected override async Task<bool> NativeDisconnectAsync()
        {
            string msg = null;
            _isStopped = false;

            await Task.Run(() =>
            {
                _connectedDeviceAddr = InvalidAddress;

                // msg is still null here, so the teardown depends only on IsProcessImageUsed being
                // false.
                if ((!string.IsNullOrEmpty(msg)) || (!IsProcessImageUsed))
                {
                    try
                    {
                        FinishOperation();
                    }
                    catch (Exception ex)
                    {
                        msg = ex.Message;
                    }
                }
            });

            if (!string.IsNullOrEmpty(msg))
            {
                ThrowMessage(msg);
            }

            return string.IsNullOrEmpty(msg);
        }

        #region I-/O

        /// <summary>
        /// Sends a DP-V1 request to the connected slave and then reads the answer. The answer's
        /// payload after its first six bytes is passed to CopyToDataInput. Errors are logged and
        /// handed to ThrowMessage after the worker task ends.
        /// </summary>
        protected override async Task NativeWriteAsync(byte[] data)
        {
            Exception ex = null;
            bool ok = true;
            ReceiveBlock receiveBlock = null;

            await Task.Run(() =>
            {
                try
                {
                    //Write
                    _pbWriteReq.rem_add = _connectedDeviceAddr;
                    // The length is cast to a byte, so a 300-byte buffer would be announced as 44
                    // bytes.
                    _pbWriteReq.length = (byte) data.Length;
                    // When bytes 5 and 6 are both 240, the write is skipped and only the read
                    // below runs. A buffer shorter than seven bytes throws here and is reported
                    // like any other failure.
                    if ((data[5] != 240) || (data[6] != 240))
                    {
                        ok = _pbServ.DpWrite(ref _pbWriteReq, data, out receiveBlock);
                    }

                    //Read
                    _pbReadReq.rem_add = _connectedDeviceAddr;
                    // ReadDPV1 overwrites slot and index in the shared read request, so they are
                    // set again here before every read.
                    _pbReadReq.slot_number = 253;
                    _pbReadReq.index = 11;
                    _pbReadReq.length = 240;
                    if (ok)
                    {
                        ok = _pbServ.DpRead(ref _pbReadReq, out receiveBlock);
                    }

                    if (ok)
                    {
                        if (receiveBlock?.Data != null)
                        {
                            // The answer's first six bytes are dropped. A 20-byte answer gives 14
                            // bytes of input data, and an answer of six bytes or fewer throws.
                            int pos = 6;
                            int len = receiveBlock.Data.Length - pos;
                            if (len <= 0)
                            {
                                throw new Exception("Keine passenden Daten");
                            }
                            byte[] bytes = new byte[len];
                            Array.Copy(receiveBlock.Data, pos, bytes, 0, len);

                            // If DpWrite or DpRead returns false, ok stays false and nothing is
                            // copied, yet no exception is raised.
                            CopyToDataInput(bytes);
                        }
                    }
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                    DebugWriteLine($"Fehler beim Schreiben auf dem Profibus: {ex2}");
                }
            });

            if (ex != null)
            {
                ThrowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Performs a synchronous DP-V1 read of one slot and index from the connected slave, asking
        /// for up to 240 bytes. A failed read or an exception goes to ThrowMessage with slot and
        /// index in the text. The raw data comes back with its leading header bytes still in place,
        /// or null when no block was received.
        /// </summary>
        public byte[] ReadDPV1(byte slot, byte index)
        {
            ReceiveBlock receiveBlock = null;
            string errMsg = $"Error reading DPV1, slot = {slot} / index = {index}";

            try
            {
                //Read
                _pbReadReq.rem_add = _connectedDeviceAddr;
                _pbReadReq.index = index;    // auslesender Index
                _pbReadReq.length = 240;     // maximale länge der Datenbytes
                _pbReadReq.slot_number = slot;

                // Leaves slot and index in the shared request, where _ReadTag's later read picks
                // them up.
                bool ok = _pbServ.DpRead(ref _pbReadReq, out receiveBlock);

                if (!ok)
                {
                    ThrowMessage(errMsg);
                }
            }
            catch (Exception ex)
            {
                ThrowMessage(errMsg + ": " + ex.Message);
            }

            return receiveBlock?.Data;
        }

        /// <summary>
        /// Runs ReadDPV1 on a worker thread and passes any captured exception to ThrowMessage on
        /// the caller's side.
        /// </summary>
        public async Task<byte[]> ReadDPV1Async(byte slot, byte index)
        {
            Exception ex = null;
            byte[] data = null;

            await Task.Run(() =>
            {
                try
                {
                    data = ReadDPV1(slot, index);
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                }
            });

            if (ex != null)
            {
                ThrowMessage(ex.Message);
            }

            return data;
        }


        /// <summary>
        /// Reads the slave's diagnostic data to obtain its PROFIBUS ident number and maps that
        /// number to a device ident code.
        /// </summary>
        public async Task<ProfibusIdents> ReadDeviceIdentsAsync()
        {
            Exception ex = null;
            // Returned unchanged when not connected, which gives callers an ident code of -1 and
            // an ident number of 0.
            ProfibusIdents retVal = new ProfibusIdents(-1, 0);

            if (!IsConnected)
            {
                return retVal;
            }

            await Task.Run(() =>
            {
                // read identcode via profibus diagnostic

                try
                {
                    DebugWriteLine("Reading Profibus Diagnostic ...");
                    // The ident number is stored even when it maps to no known device type.
                    var profibusIdents = _pbServ.GetSlaveDiag(_connectedDeviceAddr);
                    retVal.IdentNumber = profibusIdents.IdentNumber;

                    DeviceIdentType newIdentCode = GetDeviceIdentType((UInt16) profibusIdents.IdentNumber);
                    retVal.IdentCode   = (int) newIdentCode;
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                }
            });

            if (ex != null)
            {
                ThrowMessage(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Returns an empty DeviceValues without touching the bus when not connected. Otherwise it
        /// runs ReadDeviceValues on a worker thread and passes its out exception to ThrowMessage.
        /// </summary>
        public async Task<DeviceValues> ReadDeviceValuesAsync()
        {
            Exception ex = null;
            DeviceValues deviceValues = new DeviceValues();

            if (!IsConnected)
            {
                return deviceValues;
            }

            await Task.Run(() =>
            {deviceValues = ReadDeviceValues(out ex);
            });

            if (ex != null)
            {
                ThrowMessage(ex.Message);
            }

            return deviceValues;
        }

        /// <summary>
        /// Reads device identity in two stages. Slave diagnostics supply the ident number and type.
        /// A DP-V1 read of slot 253, index 20 then supplies firmware version, tag and serial
        /// number. A failure in the second stage keeps the first-stage values with "?"
        /// placeholders. A failure in the first stage clears everything and returns the exception
        /// through ex.
        /// </summary>
        private DeviceValues ReadDeviceValues(out Exception ex)
        {
            ex = null;
            DeviceValues dv = new DeviceValues();
            // Default for the read below, where it is replaced by an offset counted back from the
            // end of the answer.
            int dataPos = 6;
            byte slotNr = 253;

            if (!IsConnected)
            {
                return dv;
            }

            // read identcode via profibus diagnostic
            try
            {
                DebugWriteLine("Reading Profibus Diagnostic ...");
                // A failure here goes to the outer catch, which clears all values.
                SlaveDiagInfo info = _pbServ.GetSlaveDiag(_connectedDeviceAddr);

                DeviceIdentType newIdentCode = GetDeviceIdentType((UInt16) info.IdentNumber);
                dv.IdentCode = (int) newIdentCode;
                dv.ProfibusIdentNumber = info.IdentNumber;
                dv.SerialNumber = "?";
                dv.DeviceTag    = "?";
                // Only these two ident types get an assumed firmware version, used when the
                // identification read below fails. All others show "?".
                dv.FirmwareVersion = newIdentCode switch
                {
#pragma warning disable CS0618 // Typ oder Element ist veraltet.
                    DeviceIdentType.Sa or
                        DeviceIdentType.SaExCBasic =>
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
                        "06.00.00 (assumed)",
                    _ => "?"
                };


                // Exceptions in this block are swallowed, so a slave without the identification
                // record still yields the diagnostic values.
                try
                {
                    DebugWriteLine("Reading Profibus Identfication string ...");
                    // read identstring via dpv1
                    byte[] dp = ReadDPV1(slotNr, 20);
                    // The fields are located relative to the end of the answer. With a 103-byte
                    // answer dataPos is 6, the firmware version occupies bytes 44 to 56, the tag
                    // bytes 57 to 76 and the serial number bytes 77 to 89.
                    dataPos = dp.Length - 97;

                    byte identCodeFromString = dp[dataPos];
                    GetProfibusId(dv.IdentCode);
                    dv.FirmwareVersion = GetStringFromByteArray(DataTypeRenlanix.OctetString, dp, dataPos + 38, 13);
                    dv.DeviceTag = GetStringFromByteArray(DataTypeRenlanix.OctetString, dp, dataPos + 51, 20);
                    dv.SerialNumber = GetStringFromByteArray(DataTypeRenlanix.OctetString, dp, dataPos + 71, 13);

                    // A mismatch between the ident byte in the record and the code derived from
                    // the ident number is only logged. The code from the ident number is kept.
                    if (identCodeFromString != (byte) dv.IdentCode)
                    {
                        DebugWriteLine(
                            $"Warning: Device Identcode (${identCodeFromString}) does not fit to Profibus Ident Number (0x{dv.ProfibusIdentNumber:X4})! Used Identcode = {dv.IdentCode} ");
                    }

                    dv.ProductModel = ReadProductModel(newIdentCode);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex2)
            {
                // Clears any values set before the failure, so callers receive an empty
                // DeviceValues together with the exception.
                ex = ex2;
                dv.Clear();
                DebugWriteLine("Device Values read: Error = " + ex.Message);
            }

            DebugWriteLine($"Device Values read: device identcode = {dv.IdentCode}, profibus identnumber = 0x{dv.ProfibusIdentNumber:X4}, " +
                                  "FW-Ver = " + dv.FirmwareVersion + ", Tag = " + dv.DeviceTag + ", Ser-Num = " + dv.SerialNumber);

            return dv;
        }
        
        /// <summary>
        /// Reads slot 150 (or 50 for Type3Op and Sa), index 66, and returns byte 7 of the raw
        /// answer as the product model. Returns 0 when the answer is missing or shorter than eight
        /// bytes.
        /// </summary>
        private int ReadProductModel(DeviceIdentType identType)
        {
            byte slot = 150;
            byte index = 66;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
            if (identType == DeviceIdentType.Type3Op || identType == DeviceIdentType.Sa)
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
            {
                slot -= 100;
            }

            var data = ReadDPV1(slot, index);

            if (data == null || data.Length < 8)
            {
                return 0;
            }

            return data[7];
        }

        /// <summary>
        /// Splits a register id into slot and index and reads that DP-V1 object. It returns the
        /// payload after the six-byte header, or null when there is no payload.
        /// </summary>
        private byte[] ReadDataObject(int id, int deviceId, bool isPzd = false)
        {
            // Id 1234 gives slot 12, index 34. The byte cast keeps only the low 8 bits, so ids of
            // 25600 and above wrap around.
            byte slot = (byte) (id / 100);
            byte index = (byte) (id % 100);

            if (isPzd)
            {
                index += 128;
            }

            // Any device id above 1 moves the slot up by 100, so id 1234 with the PZD flag on a
            // device with id 2 reads slot 112, index 162.
            byte devOffs = (byte) (deviceId <= 1 ? 0 : 100);
            slot += devOffs;

            byte[] data = ReadDPV1(slot, index);

            // An answer of exactly six bytes (header only) also yields null.
            if (data != null && data.Length > 6)
            {
                int size = data.Length - 6;
                byte[] payload = new byte[size];
                Array.Copy(data, 6, payload, 0, size);

                data = payload;
            }
            else
            {
                data = null;
            }

            return data;
        }



        /// <summary>
        /// Maps a register address to a DP-V1 slot and index on the connected slave. When the
        /// device's stored ident code is not yet known, it reads the device values first.
        /// </summary>
        protected override byte[] NativeReadRegister(Device device, int registerAddr, ModbusRegisterType registerTyp)
        {
            // PZD register?
            bool isPZD = registerAddr > 10000;
            // Addresses above 10000 select the PZD range. For example, 10512 becomes 512, then
            // slot 5, index 12 + 128 = 140. Exactly 10000 stays a normal address and reads slot
            // 100, index 0.
            if (isPZD)
            {
                registerAddr -= 10000;
            }

            // Check device Ident
            int deviceId = device.DeviceValues.IdentCode;
            // The ident code read here is written back to the device so later reads skip the
            // diagnostic round trip. An exception from ReadDeviceValues is ignored.
            if (deviceId < 1)
            {
                deviceId = ReadDeviceValues(out var ex).IdentCode;
                device.DeviceValues.IdentCode = deviceId;

                // An ident code of 0 is read as device id 1, which in ReadDataObject adds no slot
                // offset.
                if (deviceId == 0)
                {
                    deviceId = 1; // enforce AC
                }
            }

            // return the data
            return ReadDataObject(registerAddr, deviceId, isPZD);
        }

        /// <summary>
        /// Ignores the register arguments. It reads the whole input process image and returns it as
        /// hyphen-separated hex, such as "01-A0-FF", the same format NativeWriteRegisterAsync
        /// parses.
        /// </summary>
        protected override async Task<string> NativeReadRegisterAsync(Device device, ModbusRegisterType registerTyp, int registerAddr)
        {
            string value = string.Empty;
            Exception ex = null;

            await Task.Run(() => 
            {
                try
                {

                    byte[] bytes;
                    if (!_pbServ.ReadData(out bytes))
                    {
                        throw new Exception("Reading Input Process Image failed");
                    }

                    value = BitConverter.ToString(bytes);
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                }
            }).ConfigureAwait(false);

            if (ex != null)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Parses a hyphen-separated hex string into bytes and writes them as the whole output
        /// process image. A null or empty value returns without writing.
        /// </summary>
        protected override async Task NativeWriteRegisterAsync(string deviceAddr, string registerTyp, int registerAddr, string registerValue)
        {
            Exception ex = null;

            if (string.IsNullOrEmpty(registerValue))
            {
                return;
            }

            await Task.Run(() =>
            {
                try
                {
                    // "01-A0-FF" becomes the bytes 0x01, 0xA0, 0xFF.
                    string[] values = registerValue.Split('-');
                    if (values.Length == 0)
                    {
                        return;
                    }

                    byte[] data = new byte[values.Length];
                    for (int i = 0; i < values.Length; i++)
                    {
                        byte val = 0;
                        // The TryParse result is ignored, so a part that is not hex, such as "ZZ",
                        // is written as 0.
                        byte.TryParse(values[i], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out val);
                        data[i] = val;
                    }

                    if (!_pbServ.WriteData(data))
                    {
                        throw new Exception("Writing Output Process Image failed");
                    }

                    DebugWriteLine("Output-Data = " + registerValue);
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                }
            });

            if (ex != null)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Both buffer-clear hooks do nothing for this bus.
        /// </summary>
        protected override void NativeClearOutputBuffer()
        {}

        protected override void NativeClearInputBuffer()
        {}

        #endregion I-/O

        #region Misc (Device Operations)

        /// <summary>
        /// Handles the step down to Undefined. It succeeds only from None, where it tears the whole
        /// stack down through FinishOperation.
        /// </summary>
        private bool WriteOperationModeNone(ProfibusOperationMode targetMode)
        {
            if (ProcessImageOperationMode ==  ProfibusOperationMode.None)
            {
                FinishOperation();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles the step to None. From Undefined it starts the API and the cycle receiver. From
        /// Stop it unsubscribes the live-list event and writes None to the card. Any other current
        /// mode fails the step.
        /// </summary>
        private bool WriteOperationModeOffline(ProfibusOperationMode targetMode)
        {
            bool ok;
            
            switch (ProcessImageOperationMode)
            {
            case ProfibusOperationMode.Undefined:

                // The state is set directly because SetupEnvironment sends no mode command.
                ok = SetupEnvironment();
                if (ok)
                {
                    ProcessImageOperationMode = ProfibusOperationMode.None;
                }

                break;

            // The free-run event is removed first so that no live-list callback runs while the
            // master leaves Stop.
            case ProfibusOperationMode.Stop:

                DisableFreeRunEvent();
                ok = _WriteOperationMode(ProfibusOperationMode.None);
                break;

            default:
                
                ok = false;
                break;
            }

            return ok;
        }

        /// <summary>
        /// Handles the step to Stop. From None it configures the master, writes Stop and
        /// initialises the DP link. From Reset it only writes Stop. From either, the live list is
        /// refreshed and the free-run event subscribed, although after None this happens only when
        /// the process image is used.
        /// </summary>
        private bool WriteOperationModeStop(ProfibusOperationMode targetMode)
        {
            bool ok;

            switch (ProcessImageOperationMode)
            {
            case ProfibusOperationMode.None:
                
                // SetupOperation must run before Stop can be written, because configuration,
                // master init and bus parameters are sent only on this path.
                ok = SetupOperation();

                if (ok)
                {
                    ok = _WriteOperationMode(ProfibusOperationMode.Stop);
                }

                if (ok)
                {
                    // Uses the current slave address. With InvalidAddress this is a de-init, which
                    // is how discovery comes up without a slave.
                    ok = WriteInitOrDeInitV0OrV1();
                }

                if ((ok) && (IsProcessImageUsed))
                {
                    ReadAndHandleLiveList();
                    EnableFreeRunEvent(); // to read the LiveList
                }
                return ok;

            // Going down from Operate passes through Reset, so this branch only switches the mode
            // back and does not repeat the DP init.
            case ProfibusOperationMode.Reset:

                ok = _WriteOperationMode(ProfibusOperationMode.Stop);
                if (ok)
                {
                    ReadAndHandleLiveList();
                    EnableFreeRunEvent(); // to read the LiveList
                }
                return ok;

            default:

                return false;
            }
        }

        /// <summary>
        /// Handles the step to Reset. From Stop it writes Reset and waits up to 3 s for the slave
        /// to report ready. From Operate it only writes Reset.
        /// </summary>
        private bool WriteOperationModeClear(ProfibusOperationMode targetMode)
        {
            bool ok;

            switch (ProcessImageOperationMode)
            {
            case ProfibusOperationMode.Stop:

                DisableFreeRunEvent();
                ok = _WriteOperationMode(ProfibusOperationMode.Reset);

                if (ok)
                {
                    ok = WaitForSlaveReady();
                }

                return ok;

            // No slave-ready wait on the way down from Operate.
            case ProfibusOperationMode.Operate:

                ok = _WriteOperationMode(ProfibusOperationMode.Reset);
                return ok;

            default:

                return false;
            }
        }

        /// <summary>
        /// Handles the step to Operate, accepted only from Reset.
        /// </summary>
        private bool WriteOperationModeOperate(ProfibusOperationMode targetMode)
        {
            bool ok;

            switch (ProcessImageOperationMode)
            {
            case ProfibusOperationMode.Reset:

                ok = _WriteOperationMode(ProfibusOperationMode.Operate);
                return ok;

            default:

                return false;
            }
        }

        /// <summary>
        /// Walks from the current mode towards targetMode one neighbouring mode at a time, calling
        /// the handler for each next mode. Each handler accepts only the neighbouring steps
        /// Undefined, None, Stop, Reset, Operate. It stops at the first failure, and a failure
        /// tears the stack down to Undefined.
        /// </summary>
        private bool WriteNextOperationMode(ProfibusOperationMode targetMode)
        {
            ProfibusOperationMode nextMode = default;

            DebugWriteLine($"Write Operation Mode = {ProcessImageOperationMode} -> {targetMode}");

            // Returning early here means no handler runs when the target equals the current mode.
            // Setup steps are therefore not repeated, for example when connect finds the stack
            // already in Stop.
            if (ProcessImageOperationMode == targetMode)
            {
                return true;
            }

            bool ok = true;
            // Chooses the direction of the walk from the enum order. Operate to None, for example,
            // steps through Reset and Stop.
            bool forward = EnumHelper.IsFirstBeforeSecond(ProcessImageOperationMode, targetMode);
            // The handlers update ProcessImageOperationMode, so the loop ends once the target is
            // reached, once a step fails, or once GetNext finds no further mode.
            while (ok && EnumHelper.GetNext(ProcessImageOperationMode, forward, out nextMode) && (ProcessImageOperationMode != targetMode))
            {
                DebugWriteLine($" ... next operation mode = {ProcessImageOperationMode} -> {nextMode}");

                // The switch is on the mode being entered, not the current one. Entering Undefined
                // is the teardown, and entering None is the offline setup.
                switch (nextMode)
                {
                case ProfibusOperationMode.Undefined:

                    ok = WriteOperationModeNone(targetMode);
                    break;

                case ProfibusOperationMode.None:

                    ok = WriteOperationModeOffline(targetMode);
                    break;

                case ProfibusOperationMode.Stop:

                    ok = WriteOperationModeStop(targetMode);
                    break;

                case ProfibusOperationMode.Reset:

                    ok = WriteOperationModeClear(targetMode);
                    break;

                case ProfibusOperationMode.Operate:

                    ok = WriteOperationModeOperate(targetMode);
                    break;

                default:
                    break;
                }
            }

            // FinishOperation resets the state to Undefined and clears the slave address, so after
            // a failure the next call starts from scratch.
            if (!ok)
            {
                FinishOperation();
            }

            return ok;
        }

        /// <summary>
        /// Picks one of four link steps from two inputs: whether a slave address is set (init or
        /// de-init) and IsProcessImageUsed (DP-V0 or DP-V1). Returns false when that step fails.
        /// </summary>
        private bool WriteInitOrDeInitV0OrV1()
        {
            // Handle DeInit for DPV0/DPV1

            if (_connectedDeviceAddr == InvalidAddress)
            {
                if (IsProcessImageUsed)
                {
                    if (!WriteDeInitDpV0())
                    {
                        return false;
                    }
                }
                else
                {
                    if (!WriteDeInitDpV1())
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (IsProcessImageUsed)
                {
                    if (!WriteInitDpV0())
                    {
                        return false;
                    }
                }
                else
                {
                    if (!WriteInitDpV1())
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// Public entry for mode changes. It runs WriteNextOperationMode on a worker thread and
        /// rethrows any captured exception on the caller's side.
        /// </summary>
        public async Task<bool> WriteOperationModeAsync(ProfibusOperationMode opMode)
        {
            Exception ex = null;
            bool ok = true;

            await Task.Run(() =>
            {
                try
                {
                    ok = WriteNextOperationMode(opMode);
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                    ok = false;
                }
            });

            if (ex != null)
            {
                throw ex;
            }

            return ok;
        }


        /// <summary>
        /// Tears the stack down completely: it removes the live-list event, ends communication,
        /// stops and clears the cycle receiver, ends the API and forgets the slave. Unless
        /// forceFinish is set, it returns at once when the state is already Undefined.
        /// </summary>
        private void FinishOperation(bool forceFinish = false)
        {
            if ((!forceFinish) && (ProcessImageOperationMode == ProfibusOperationMode.Undefined))
            {
                return;
            }

            DisableFreeRunEvent();

            // The receive block of the finish call is not checked, so teardown continues even when
            // the card does not answer.
            _pbServ.FinishCommunication(out var receiveBlock);

            _pbServ.CycleReceive.Stop();
            _pbServ.CycleReceive.Clear();

            // The API is ended before the state is reset, so the next move out of Undefined runs
            // SetupEnvironment again.
            ProfibusApi.ProfiEnd();
            ProcessImageOperationMode = ProfibusOperationMode.Undefined;

            _connectedDeviceAddr = InvalidAddress;
        }

        /// <summary>
        /// Initialize the communication stack
        /// </summary>
        private bool SetupEnvironment()
        {
            // Returns at once unless the state is Undefined, so the API is started at most once
            // per session.
            if (ProcessImageOperationMode != ProfibusOperationMode.Undefined)
            {
                return true;
            }

            // An init and end pair runs first with zero arguments and unchecked results, before
            // the real init below.
            ProfibusApi.ProfiInit(0, 0, 0);
            ProfibusApi.ProfiEnd();

            // TryService allows three attempts with a two-second pause after each failure, so a
            // card that never answers blocks for about 6 s before this returns false.
            if (!TryService("Profibus-API", () => (ProfibusApi.ProfiInit(0, 1, 1) == 0)))
            {
                return false;
            }

            // The cycle receiver is cleared and started only after the API is up. FinishOperation
            // stops and clears it again.
            _pbServ.CycleReceive.Clear();
            _pbServ.CycleReceive.Start();

            return true;
        }

        /// <summary>
        /// Sends configuration, master init and bus parameters in that order and stops at the first
        /// failure. WriteOperationModeStop runs it only when entering Stop from None.
        /// </summary>
        private bool SetupOperation()
        {

            if (!WriteConfiguration())
            {
                return false;
            }

            if (!WriteInitMaster())
            {
                return false;
            }

            if (!WriteBusParameter())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Extracts station addresses from the live-list answer by skipping its first four bytes
        /// and taking every second byte after that. A 10-byte answer gives (10 - 4) / 2 = 3
        /// addresses from bytes 4, 6 and 8. It returns an empty array when the service fails or
        /// there are no entries.
        /// </summary>
        private byte[] ReadLiveList()
        {
            byte[] ai = new byte[0];
            ReceiveBlock receiveBlock;

            if (_pbServ.GetLiveList(out receiveBlock))
            {
                int cnt = (receiveBlock.Data.Length - 4) / 2;
                if (cnt > 0)
                {
                    ai = new byte[cnt];
                    int k = 0;
                    for (int i = 4; i < receiveBlock.Data.Length; i += 2)
                    {
                        ai[k++] = receiveBlock.Data[i];
                    }
                }
            }

            return ai;
        }

        /// <summary>
        /// Passes every address from the live list to HandleDeviceDiscoveryList as a pair of the
        /// address text and a null second value.
        /// </summary>
        private void ReadAndHandleLiveList()
        {
            byte[] liveListNumbers = ReadLiveList();
            var liveList = new (string, string)[liveListNumbers.Length];

            for (int i = 0; i < liveListNumbers.Length; i++)
            {
                liveList[i] = (liveListNumbers[i].ToString(), null);
            }

            HandleDeviceDiscoveryList(liveList);
        }

        private bool WriteConfiguration()
        {
            return _pbServ.SetConfiguration(ref _pbSetConfigurationReq, out ReceiveBlock rb);
        }

        private bool WriteInitMaster()
        {
            return _pbServ.InitDpMaster(ref _pbInitMasterReq, out ReceiveBlock rb);
        }

        /// <summary>
        /// Copies the current settings into the bus-parameter request just before sending, so
        /// changes to the settings take effect at the next move from None to Stop. The casts keep
        /// only the low bits, so a slot time above 65535 or a station address above 255 wraps
        /// around.
        /// </summary>
        private bool WriteBusParameter()
        {
            _pbSetBusparameterReq.baud_rate = ConvertBaudrate(SettingBaudrate.Value);
            _pbSetBusparameterReq.tsl = (UInt16)SettingSlotTime.Value;
            _pbSetBusparameterReq.min_tsdr = (UInt16)SettingMinStationDelay.Value;
            _pbSetBusparameterReq.max_tsdr = (UInt16)SettingMaxStationDelay.Value;
            _pbSetBusparameterReq.tset = (byte)SettingSetupTime.Value;
            _pbSetBusparameterReq.ttr = (UInt32)SettingTargetRotationTime.Value;
            _pbSetBusparameterReq.g = (byte)SettingGapUpdateFactor.Value;
            _pbSetBusparameterReq.hsa = (byte)SettingHighestStationAddress.Value;
            _pbSetBusparameterReq.max_retry_limit = (byte)SettingMaxRetryLimit.Value;

            return _pbServ.SetBusParameter(ref _pbSetBusparameterReq, out ReceiveBlock rb);
        }

        /// <summary>
        /// Sends a mode to the card and records it as the current state only when the call
        /// succeeds. Undefined is never sent and is only recorded.
        /// </summary>
        private bool _WriteOperationMode(ProfibusOperationMode opMode)
        {
            bool ok = true;

            if (opMode != ProfibusOperationMode.Undefined)
            {
                _pbActParamReq.activate = (byte)opMode;
                ok = _pbServ.SetOperationMode(ref _pbActParamReq, out ReceiveBlock rb);
            }

            if (ok)
            {
                ProcessImageOperationMode = opMode;
            }

            return ok;
        }

        /// <summary>
        /// Clears the flag before unsubscribing, so a callback already in progress returns at its
        /// own flag check.
        /// </summary>
        private void DisableFreeRunEvent()
        {
            _isFreeRunEventActive = false;
            _pbServ.CycleReceive.FreeRunEvent -= OnCycleReceiveFreeRunEvent;
        }

        /// <summary>
        /// Uses _freeRunCycleTime as the cycle time of the receiver. The flag makes repeated calls
        /// harmless, because the handler is never added twice.
        /// </summary>
        private void EnableFreeRunEvent()
        {
            if (_isFreeRunEventActive) return;

            _pbServ.CycleReceive.FreeRunCycleTime = _freeRunCycleTime;
            _pbServ.CycleReceive.FreeRunEvent += OnCycleReceiveFreeRunEvent;

            _isFreeRunEventActive = true;
        }

        /// <summary>
        /// Runs on each free-run cycle of the receiver and refreshes the discovered device list
        /// from the live list.
        /// </summary>
        private void OnCycleReceiveFreeRunEvent(object sender, CycleReceive e)
        {
            if (!_isFreeRunEventActive) return;

            DebugWriteLine("-> FreeRun - Event");
            ReadAndHandleLiveList();
            _onCycleEvent = true;
        }


        /// <summary>
        /// Opens the DP-V1 connection to the current slave. The rest of the initiate request comes
        /// from InitDescriptionBlocks.
        /// </summary>
        private bool WriteInitDpV1()
        {
            ReceiveBlock receiveBlock;

            _pbInitiateReq.rem_add = _connectedDeviceAddr;
            bool ok = _pbServ.InitiateService(ref _pbInitiateReq, out receiveBlock);

            return ok;
        }

        /// <summary>
        /// Aborts the DP-V1 connection. The slave address is not set in the abort request.
        /// </summary>
        private bool WriteDeInitDpV1()
        {
            ReceiveBlock receiveBlock;

            bool ok = _pbServ.DpAbort(ref _pbAbortReq, out receiveBlock);

            return ok;
        }

        /// <summary>
        /// Downloads SettingData as the slave's parameter block under the slave's address, then
        /// reads the slave info to learn the process image sizes. Both steps must succeed.
        /// </summary>
        private bool WriteInitDpV0()
        {
            ReceiveBlock receiveBlock;

            // The cast requires SettingData to hold a byte array.
            byte[] data = (byte[])SettingData;

            _pbDownloadReq.area_code = _connectedDeviceAddr;
            _pbDownloadReq.data_len = (UInt16)data.Length;
            bool ok = _pbServ.DpDownload(ref _pbDownloadReq, data, out receiveBlock);
            if (!ok)
            {
                return false;
            }

            _pbGetSlaveParamReq.rem_add = _connectedDeviceAddr;
            _pbGetSlaveParamReq.identifier = 6; // Slave info
            ok = _pbServ.DpReadSlaveInfo(ref _pbGetSlaveParamReq, out receiveBlock);

            // When the slave info cannot be copied into the struct, this fails even though the
            // read itself succeeded, and the process image sizes keep their old values.
            if (!ok || !_pbServ.CopyToStruct(receiveBlock.Data, out TDpSlaveParamSlaveInfo slaveInfo))
            {
                return false;
            }

            ProcessImageInputNumber = slaveInfo.number_inputs;
            ProcessImageOutputNumber = slaveInfo.number_outputs;

            return true;
        }

        /// <summary>
        /// Clears the process image sizes first, then downloads an empty parameter block for the
        /// current address.
        /// </summary>
        private bool WriteDeInitDpV0()
        {
            ProcessImageInputNumber = 0;
            ProcessImageOutputNumber = 0;

            byte[] data = new byte[0];

            _pbDownloadReq.area_code = _connectedDeviceAddr;
            _pbDownloadReq.data_len = (UInt16)data.Length;
            bool ok = _pbServ.DpDownload(ref _pbDownloadReq, data, out ReceiveBlock receiveBlock);
            if (!ok)
            {
                return false;
            }

            return true;
        }



        #endregion Misc

        #region GetDataFromProcessImage

        /// <summary>
        /// Returns the version info obtained from GetVersions, without checking whether that call
        /// succeeded.
        /// </summary>
        public SoftingVersions GetSoftingVersions()
        {
            _pbServ.GetVersions(out var sw);
            return sw;
        }
        /// <summary>
        /// Polls the live list once a second until it reports at least one address, the service
        /// fails, discovery is stopped or the timeout passes. It then creates a device for each
        /// address. With a 5000 ms timeout it polls at most five times.
        /// </summary>
        private async Task<bool> ReadDeviceAddressesAsync()
        {
            bool hasDevices = false;

            Collection<int> addressList = new Collection<int>();
            int timeout = SettingDiscoveryTimeout.Value;

            const int delay = 1000;
            int totalDelay = 0;

            while ((totalDelay < timeout) && (!_isStopped))
            {
                // get device addresses via LIVE_LIST
                if (!_pbServ.GetLiveList(out var receiveBlock))
                {
                    break;
                }

                for (int i = 4; i < receiveBlock.Data.Length; i = i + 2)
                {
                    addressList.Add(receiveBlock.Data[i]);
                }

                // The loop ends as soon as addresses appear, so only one poll's entries reach the
                // device list.
                if (addressList.Count > 0)
                {
                    break;
                }

                await Task.Delay(delay);
                totalDelay = totalDelay + delay;
            }

            // add device addresses to the device list
            Device device = null;
            // Devices are numbered from 1 in the progress report. An address that CreateDevice
            // rejects is skipped but still counts towards the total.
            for (int i = 0; i < addressList.Count; i++)
            {
                string devAddr = addressList[i].ToString();

                if (CreateDevice(devAddr, out device))
                {
                    device.Name = "Device " + devAddr;
                    device.DiscoveringStatus = Client.Modules.DeviceConnection.Common.Logic.Base.Discovery.EDiscoveringStatus.DiscoveringDone;

                    HandleDeviceDiscovery(device, i + 1, addressList.Count);
                }
            }

            DebugWriteLine($"Devices found = {addressList.Count}");
            hasDevices = addressList.Count > 0;

            return hasDevices;
        }

        /// <summary>
        /// Returns true when the current adapter already holds a device with this address, and
        /// false when there is no adapter.
        /// </summary>
        private bool IsDeviceInList(string address)
        {
            Device device = null;

            if (CurrentAdapter != null)
            {
                device = CurrentAdapter.GetDevice(address);
            }

            return device != null;
        }

        /// <summary>
        /// Returns true when the address parses to a byte contained in addressList. A null list, a
        /// non-numeric address or one above 255 gives false.
        /// </summary>
        private bool IsDeviceInList(string address, byte[] addressList)
        {
            byte addrByte;

            if (addressList == null)
            {
                return false;
            }

            if (!byte.TryParse(address, out addrByte))
            {
                return false;
            }

            return addressList.Any(p => p.Equals(addrByte));
        }

        /// <summary>
        /// Reads the slave info of any address, not only the connected one, and updates the process
        /// image sizes when it can be decoded. The result reflects only the read, not the decoding.
        /// </summary>
        public bool _ReadSlaveInfo(int devAddr)
        {
            _pbGetSlaveParamReq.rem_add = (byte)devAddr;
            _pbGetSlaveParamReq.identifier = 6; // Slave info
            bool ok = _pbServ.DpReadSlaveInfo(ref _pbGetSlaveParamReq, out ReceiveBlock receiveBlock);

            if (ok && _pbServ.CopyToStruct(receiveBlock.Data, out TDpSlaveParamSlaveInfo slaveInfo))
            {
                ProcessImageInputNumber = slaveInfo.number_inputs;
                ProcessImageOutputNumber = slaveInfo.number_outputs;
            }

            return ok;
        }

        /// <summary>
        /// Sends a fixed nine-byte DP-V1 write to the given address. It then reads with the shared
        /// read request as it stands, so the read goes to whatever address, slot and index were
        /// last set there.
        /// </summary>
        public bool _ReadTag(int devAddr)
        {
            bool ok = true;
            ReceiveBlock receiveBlock;

            byte[] data = new byte[] { 0x01, 0, 0x02, 1, 0x11, 1, 0x03, 0x13, 0xF4 };

            _pbWriteReq.rem_add = (byte)devAddr;
            _pbWriteReq.length = (byte) data.Length;
            ok = _pbServ.DpWrite(ref _pbWriteReq, data, out receiveBlock);

            if (ok)
            {
                ok = _pbServ.DpRead(ref _pbReadReq, out receiveBlock);
            }

            return ok;
        }



        /// <summary>
        /// Calls function up to three times and returns its last result. Each failed attempt is
        /// logged and followed by a 2000 ms sleep, including the third.
        /// </summary>
        private bool TryService(string name, Func<bool> function)
        {
            bool ok = false;
            for (int i = 0; i < 3; i++)
            {
                ok = function();
                if (ok)
                {
                    break;
                }
                else
                {
                    DebugWriteLine("Profibus " + name + " in Wait-Loop");
                    Thread.Sleep(2000);
                }
            }

            return ok;
        }

        /// <summary>
        /// Wait for Slave-Ready
        /// </summary>
        private bool WaitForSlaveReady()
        {
            ReceiveBlock receiveBlock;

            const int maxLoop = 30; // * 100 ms = 3 s
            for (int i = 0; i < maxLoop; i++)
            {
                DebugWriteLine($"Waiting for Slave-Ready ... Loop {i + 1}");
                Thread.Sleep(100);
                // The receive block's service code and status bytes are checked directly. The wait
                // succeeds only when the block has at least 14 data bytes, byte 8 is zero and bit
                // 0x4 of byte 9 is set.
                _pbServ.Receive(out receiveBlock, -1);
                if ((receiveBlock.Sdb.service == 229) && (receiveBlock.Data != null) && (receiveBlock.Data.Length >= 14) && (receiveBlock.Data[8] == 0) && ((receiveBlock.Data[9] & 0x4) > 0))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Logs SettingData as hex and downloads it as the parameter block for the given address,
        /// returning the result of the download.
        /// </summary>
        private bool _DownloadLocal(int devAddr)
        {
            ReceiveBlock receiveBlock;

            byte[] data = (byte[])SettingData;

            DebugWriteLine($"LOCAL = [{data.Length}]: {BitConverter.ToString(data)}");
            _pbDownloadReq.area_code = (byte)devAddr;
            _pbDownloadReq.data_len = (UInt16) data.Length;
            return _pbServ.DpDownload(ref _pbDownloadReq, data, out receiveBlock);
        }


        #endregion GetDataFromProcessImage

        /// <summary>
        /// Fills every request template with its starting values. The fields that change per call
        /// are overwritten at use, and WriteBusParameter replaces the timing fields of the
        /// bus-parameter template with the settings, including ttr.
        /// </summary>
        internal void InitDescriptionBlocks()
        {
            _pbSetConfigurationReq = new TFmbSetConfigurationReq
            {
                data_buffer_length = 512,
                fms_active = 0,
                dp_active = 255,
                fdl_evt_receiver = 8,
                max_bus_para_len = 128,
                max_number_slaves = 30,
                max_slave_diag_entries = 100,
                max_slave_diag_len = 64,
                max_slave_input_len = 48,
                max_slave_output_len = 32,
                max_slave_para_len = 512
            };

            _pbInitMasterReq = new TDpInitMasterReq
            {
                master_default_address = 0,

                master_class2 = 0,
                master_class2_name = "Alrinia_TS_CS_Profibus",
                lowest_slave_address = 0,
                slave_io_address_mode = 0,
                clear_outputs = 0,

                auto_remote_services = 224,
                cyclic_data_transfer = 255
            };

            // baud_rate 6 is the code ConvertBaudrate produces for ProfibusBaudrate.Baud1500000,
            // which is also the default setting.
            _pbSetBusparameterReq = new TFmbSetBusparameterReq
            {
                loc_add = 0,
                loc_segm = 255,
                baud_rate = 6,
                medium_red = 0,
                tsl = 300,
                min_tsdr = 11,
                max_tsdr = 150,
                tqui = 0,
                tset = 1,
                ttr = 50000,
                g = 10,
                in_ring_desired = 255,
                hsa = 126,
                max_retry_limit = 1
            };

            // activate is overwritten with the target mode in _WriteOperationMode before every
            // send.
            _pbActParamReq = new TDpActParamReq { rem_add = 1, area_code = 128, activate = 64 };


            _pbInitiateReq = new TDpInitiateReq
            {
                rem_add = 111,
                send_timeout = 500,
                features_supported1 = 1,
                profile_features_supported1 = 0,
                profile_ident_number = 0,
                s_len = 2,
                d_len = 2
            };


            _pbWriteReq = new TDpWriteReq { rem_add = 111, slot_number = 253, index = 10, length = 15 };

            _pbReadReq = new TDpReadReq { rem_add = 111, slot_number = 253, index = 11, length = 240 };

            _pbAbortReq = new TDpAbortReq() { subnet = 0, reason = 0 };


            _pbDownloadReq = new TDpDownloadReq { rem_add = 1, data_len = 1, area_code = 111, add_offset = 0 };

            _pbGetSlaveParamReq = new TDpGetSlaveParamReq { rem_add = 111, identifier = 6 };
        }

        /// <summary>
        /// Maps a device ident code to a PROFIBUS ident number. SamSeries and SarSeries share 1842,
        /// and any other type gives 76.
        /// </summary>
        private int GetProfibusId(int identCode)
        {
            DeviceIdentType identType = identCode.MapToDeviceIdentType();

            switch (identType)
            {
            case DeviceIdentType.Sa:
                return 3151;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
            case DeviceIdentType.SaExC:
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
                return 3191;

            case DeviceIdentType.SqExI:
                return 4420;

            case DeviceIdentType.SqExC:
                return 4422;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
            case DeviceIdentType.Type3Op:
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
                return 1485;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
            case DeviceIdentType.SamSeries:
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
            case DeviceIdentType.SarSeries:
                return 1842;

            }

            return 76;
        }

        /// <remarks>
        /// Vergleiche PROFIBUS Identnummer => PROFIBUSProfibusAddNewDevice. 
        /// </remarks>
        /// <param name="profibusIdentNr"></param>
        /// <returns>
        /// Device Identtyp des zu diagnostierenden Gerätes. Wird -1 zurückgegeben, so konnte der Gerätetyp anhand
        /// der Profibus Identnummer nicht ermittelt werden.
        /// </returns>
        private DeviceIdentType GetDeviceIdentType(UInt16 profibusIdentNr)
        {
            // Inverse of GetProfibusId, with two numbers each for Sa (3151 and 3261) and SqExI
            // (4420 and 4421). 1842 always maps to SarSeries, never to SamSeries.
            switch (profibusIdentNr)
            {
            case 3151:
                return DeviceIdentType.Sa;
            case 3261:
                return DeviceIdentType.Sa;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
            case 3191:
                return DeviceIdentType.SaExC;
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
            case 4420:
                return DeviceIdentType.SqExI;
            case 4421:
                return DeviceIdentType.SqExI;
            case 4422:
                return DeviceIdentType.SqExC;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
            case 1485:
                return DeviceIdentType.Type3Op;
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
            case 1842:
                return DeviceIdentType.SarSeries;
            }

            return DeviceIdentType.Unknown;
        }

        /// <summary>
        /// Any baud rate not listed falls back to code 0x06, the same code as Baud1500000.
        /// </summary>
        private byte ConvertBaudrate(ProfibusBaudrate baudValue)
        {
            switch (baudValue)
            {
            case ProfibusBaudrate.Baud93750     : return 0x02;
            case ProfibusBaudrate.Baud187500    : return 0x03;
            case ProfibusBaudrate.Baud500000    : return 0x04;
            case ProfibusBaudrate.Baud750000    : return 0x05;
            case ProfibusBaudrate.Baud1500000   : return 0x06;
            default                             : return 0x06;
            }
        }
    }
}
