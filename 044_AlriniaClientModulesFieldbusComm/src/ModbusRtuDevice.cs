/*
 * Drives one device on a Modbus RTU adapter: it picks register base addresses from the Modbus
 * variant number, answers acyclic and data-object reads, and runs one background loop per
 * connection. InternChangeCyclicStateAsync connects the adapter and starts either a keep-alive
 * loop (acyclic only) or a polling loop (Clear/Operate), or stops the loop and disconnects. Both
 * loops share the _cyclicTaskIsRunning and _stopCyclicTask flags through CheckStartLoop, so at
 * most one loop runs at a time. The polling loop reads input registers into the input process
 * image and calls WriteOutput whenever the output image has changed.
 * InternGetDeviceDescriptionInfo must run before cyclic work, because it sets the addresses the
 * loops use.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu
{
    public class ModbusRtuDevice : DeviceBase
    {
        /// <summary>
        /// Register base addresses are defaults here; InternGetDeviceDescriptionInfo resets and
        /// overrides them per variant before the loops read them.
        /// </summary>
        int _cyclicInputStartAddress = 1000;
        int _cyclicOutputStartAddress = 1000;
        int _cyclicOutputStartCoilAddress = 0;
        int _cyclicOutputNumberOfCoils = 0;
        int _acyclicPrmStartAddress = 2000;
        int _acyclicPzdStartAddress = 2000;
        /// <summary>
        /// Set by CheckStartLoop when a loop starts and cleared by the loop itself as its last
        /// step; stopping waits on this flag.
        /// </summary>
        bool _cyclicTaskIsRunning;
        /// <summary>
        /// Polled by both loops as their exit condition; the polling loop also sets it itself after
        /// a read failure.
        /// </summary>
        bool _stopCyclicTask;

        protected override bool IsRotorkModbusVariant => ((ModbusDeviceValues)DeviceValues).ModbusVariant.Number == 6; //Wert 6 = Rotork-Variante
        /// <summary>
        /// Casts the adapter's API to ModbusRtuApi, so a different adapter or API type throws
        /// InvalidCastException on first use.
        /// </summary>
        protected virtual ModbusApi ModbusApi => (ModbusRtuApi)MbAdapter.ModbusApi;
        protected virtual ModbusRtuAdapter MbAdapter => (ModbusRtuAdapter)Adapter;

        public ModbusRtuDevice(IAdapter parent) : base(parent)
        {
        }

        public ModbusRtuDevice(IAdapter parent, string name, string address) : base(parent, name, address, 0)
        {
        }

        /// <summary>
        /// Device values are created as ModbusDeviceValues, which the casts on ModbusVariant
        /// elsewhere rely on.
        /// </summary>
        protected override void InternInitDeviceValues()
        {
            DeviceValues = new ModbusDeviceValues();
        }

        public override Task InternFlashLeds(Result result)
        {
            // Modbus has no service to flash the device LEDs.
            result.AddError(ErrorId.FunctionNotSupported, "Flash LEDs");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns a result with no errors and no description content.
        /// </summary>
        protected override Result InternGetDeviceDescription()
        {
            return new Result(this);
        }

        /// <summary>
        /// Passes the variant number on and sets the base addresses, resetting the four main ones
        /// first so values from an earlier variant do not remain. The coil start and coil count are
        /// assigned only for variant 6.
        /// </summary>
        protected override void InternGetDeviceDescriptionInfo(DevDescParams devDescParams)
        {
            int modbusVariant = ((ModbusDeviceValues)DeviceValues).ModbusVariant.Number;
            devDescParams.Variant = modbusVariant;

            this._cyclicInputStartAddress = 1000;
            this._cyclicOutputStartAddress = 1000;
            this._acyclicPrmStartAddress = 2000;
            this._acyclicPzdStartAddress = 2000;
            switch (modbusVariant)
            {
                // Variants 3 and 4 use 12288 (0x3000) for inputs and 4096 (0x1000) for outputs, so
                // inputs and outputs no longer share a base.
                case 3:
                case 4:
                    this._cyclicInputStartAddress = 12288;
                    this._cyclicOutputStartAddress = 4096;
                    this._acyclicPrmStartAddress = 0x4000;
                    this._acyclicPzdStartAddress = 0x6000;
                    break;
                case 2:
                    VariantDescription = "AC1";
                    break;
                // Variant 6 reads inputs from register 0 and writes its output register at 6, plus
                // 16 coils starting at coil 0.
                case 6:
                    VariantDescription = "Rotork";
                    this._cyclicInputStartAddress = 0;
                    this._cyclicOutputStartAddress = 6;
                    this._cyclicOutputStartCoilAddress = 0;
                    this._cyclicOutputNumberOfCoils = 16;
                    break;
                case 7:
                    VariantDescription = "iMatic";
                    break;
                default: break;
            }
        }

        protected override async Task InternChangeCyclicStateAsync(ResultCyclicState result)
        {
            // The new state is reported as reached by default; branches that cannot connect put
            // the current state back instead.
            result.ChangedState = result.NewState;
            try
            {
                switch (result.NewState)
                {
                    case CyclicState.Off:
                    case CyclicState.Undefined:
                    case CyclicState.Stop:
                        try
                        {
                            // Stops whichever loop is running, blocking until it has finished,
                            // before the connection is closed.
                            CheckStartLoop(false);
                            MbAdapter.Disconnect(Address);
                        }
                        finally
                        {
                            // Errors collected before this point are dropped, but an exception
                            // still reaches the outer catch, which records it and reports Off.
                            result.ClearErrors();
                        }
                        break;
                    case CyclicState.AcyclicOnly:
                        if (MbAdapter.Connect(Address))
                            StartAcyclicTask(true);
                        else
                            result.ChangedState = CyclicState;
                        break;
                    case CyclicState.Clear:
                    case CyclicState.Operate:
                        // The loop is only started when coming from a state other than Operate or
                        // Clear, so switching between those two keeps the loop that is already
                        // running.
                        if (CyclicState != CyclicState.Operate && CyclicState != CyclicState.Clear)
                        {
                            if (MbAdapter.Connect(Address))
                                StartCyclicTask(true);
                            else
                                result.ChangedState = CyclicState;
                        }
                        break;
                    default:
                        result.ChangedState = CyclicState;
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure the running loop is stopped, a failing stop is ignored, and the
                // device is reported as Off.
                result.AddError(ex);
                try
                {
                    StartCyclicTask(false);
                }
                catch (Exception) { }
                result.ChangedState = CyclicState.Off;
            }
        }

        protected override async Task InternReadAcyclicDataAsync(ResultAcyclicData result)
        {
            byte[] requestData = ValueHelper.ToByteArray(result.ReqData);

            var t = ModbusApi.WriteRequestAndReadResponseAsync(requestData, 500, true);

            // Waits at most 1000 ms; on timeout ResponseData is left unset and no error is added.
            if (t.Wait(1000))
                result.ResponseData = t.Result;
        }

        protected override async Task InternReadDataObjectAsync(ResultDataObject result)
        {
            // If Address does not parse as a byte, TryParse leaves addr at 0.
            byte addr;
            Byte.TryParse(Address, out addr);

            byte[] data;
            string type;
            short number;
            ValueHelper.SplitIdentifier(result.Identifier, out type, out number);
            // The identifier's type is matched case-insensitively. For example, under variant 3
            // the identifier type "prm" with number 5 reads parameter 0x4000 + 5 = 16389, and any
            // other type reads process data at the PZD base plus the number.
            if (type.ToLower() == "prm")
                data = ModbusApi.ReadParameter(addr, _acyclicPrmStartAddress + number);
            else
                data = ModbusApi.ReadProcessData(addr, _acyclicPzdStartAddress + number);

            // A null read is reported as a connection error, and ResponseData is still set to
            // null.
            if (data == null)
                result.AddError(ErrorId.ConnectionError, "Reading DataObject (" + result.Identifier + ") failed");
            result.ResponseData = data;
        }

        protected ModbusRtuDevice GetMyInstance()
        {
            return this;
        }

        /// <summary>
        /// Keeps the link alive with a keep-alive write whenever nothing has been sent for 6000 ms,
        /// and switches to Off if that write fails.
        /// </summary>
        void StartAcyclicTask(bool doStart)
        {
            if (!CheckStartLoop(doStart))
                return;

            byte devAddr;
            Byte.TryParse(Address, out devAddr);

            Task.Run(async () =>
            {
                Logger.WriteInfo(this, "Task Running acyclic Loop startet");

                int delay = 6000;
                int singleDelay = 500;
                int delayCnt = delay / singleDelay;
                int loopCnt = 0;

                while (!_stopCyclicTask)
                {
                    await Task.Delay(singleDelay);

                    int ms;
                    // The loop ticks every 500 ms and checks again after 12 ticks. If the last
                    // transmission was 2000 ms ago, loopCnt becomes 12 - 4000/500 = 4, so the next
                    // check comes 8 ticks later, when 6000 ms will have passed since that
                    // transmission.
                    if (++loopCnt >= delayCnt)
                    {
                        ms = (int)(DateTime.Now - ModbusApi.LastTransmissionTime).TotalMilliseconds;
                        if (ms < delay)
                            loopCnt = delayCnt - (delay - ms) / singleDelay;
                        else
                        {
                            if (!await ModbusApi.WriteKeepAlive(devAddr, 1, 200))
                            {
                                await ChangeCyclicStateBaseAsync(CyclicState.Off);
                                break;
                            }
                            loopCnt = 0;
                        }
                    }
                }

                _cyclicTaskIsRunning = false;
                Logger.WriteInfo(this, "Task Running acyclic Loop finished");
            });
        }

        /// <summary>
        /// Polls inputs and writes outputs every InputCycleTime ms until stopped or until a read
        /// fails. It then clears the outputs once and releases the running flag.
        /// </summary>
        void StartCyclicTask(bool doStart)
        {
            if (!CheckStartLoop(doStart))
                return;

            byte devAddr;
            Byte.TryParse(Address, out devAddr);
            // An ident code number of 0 selects the per-register path, reading and writing one
            // register per request.
            bool isAC1 = DeviceValues.IdentCode.Number == 0;

            int numOfInputRegs = DeviceDescription.ConfigInputItems;
            int numOfOutputRegs = DeviceDescription.ConfigOutputItems;
            int numOfOutputBytes = DeviceDescription.ConfigOutputBytes;

            // A response timeout above 0 in the settings replaces the API's timeout; otherwise the
            // API keeps its current value.
            var tmpSetting = Fieldbus.Settings.ResponseTimeout.Value;
            if (tmpSetting > 0)
                ModbusApi.ResponseTimeout = tmpSetting;

            Task.Run(async () =>
            {
                ProcessImage outimg = DeviceDescription.OutputImage;
                ProcessImage inimg = DeviceDescription.InputImage;

                int delay = Adapter.Settings.InputCycleTime.Value;
                byte[] inRegs = null;
                var responseTimeout = ModbusApi.ResponseTimeout;
                Logger.WriteInfo(this, String.Format("Task Running cyclic Loop startet (Inp. Cyclic Time = {0} ms, Response Timeout = {1} ms)", delay, responseTimeout));

                while (!_stopCyclicTask)
                {
                    try
                    {
                        if (isAC1)
                        {
                            int reg = _cyclicInputStartAddress;
                            int byteIdx = 0;
                            // Each register gives two bytes, so 3 registers fill bytes 0–5. A
                            // reply shorter than 2 bytes leaves its pair at zero, and a null reply
                            // abandons the whole read.
                            inRegs = new byte[numOfInputRegs * 2];
                            for (int i = 0; i < numOfInputRegs; i++)
                            {
                                byte[] data = ModbusApi.ReadInput(devAddr, reg++, 1, 1000);
                                if (data == null)
                                {
                                    inRegs = null;
                                    break;
                                }
                                else if (data.Length > 1)
                                {
                                    inRegs[byteIdx] = data[0];
                                    inRegs[byteIdx + 1] = data[1];
                                }
                                byteIdx += 2;
                            }
                        }
                        else
                        {
                            // Reads all input registers in one request; the count is cast to byte,
                            // so more than 255 registers wrap around.
                            inRegs = ModbusApi.ReadInput(devAddr, _cyclicInputStartAddress, (byte)numOfInputRegs, 1000);
                        }

                        if (inRegs == null)
                        {
                            throw new IOException("no Data");
                        }

                        if (inRegs.Length > 0)
                        {
                            inimg.UpdateImage(inRegs, 0, 0);
                        }

                        // Outputs are written only when the image's update counter has moved past
                        // the last value read.
                        if (outimg.UpdateCounter > outimg.LastUpdateCounterRead)
                        {
                            WriteOutput(devAddr);
                        }
                        await Task.Delay(delay);
                    }
                    catch (Exception)
                    {
                        // A failure during a requested stop just ends the loop. Otherwise the
                        // device is marked stopped and undiscovered, and Undefined is requested
                        // without awaiting it.
                        if(_stopCyclicTask)
                            break;
                        else
                        {
                            IsStoppedIntern = true;
                            _stopCyclicTask = true;
                            IsDiscovered = false;
                            ChangeCyclicStateAsync(CyclicState.Undefined);
                        }
                        break;
                    }
                }
                // Runs once after the loop exits on either path so the device is left with cleared
                // outputs; errors here are ignored.
                try
                {
                    WriteOutput(devAddr, true);
                }
                catch (Exception) { }
                _cyclicTaskIsRunning = false;
                Logger.WriteInfo(this, "Task Running cyclic Loop finished");
            });
        }

        /// <summary>
        /// Returns true only when a start is requested and no loop is running, and marks a loop as
        /// running. A stop request sets the stop flag and sleeps in 200 ms steps until the loop
        /// clears the running flag, then returns false.
        /// </summary>
        bool CheckStartLoop(bool doStart)
        {
            if (doStart && _cyclicTaskIsRunning)
                return false;
            if (!doStart && !_cyclicTaskIsRunning)
                return false;

            _stopCyclicTask = !doStart;

            if (!doStart)
            {
                while (_cyclicTaskIsRunning)
                    Thread.Sleep(200);
                return false;
            }

            _cyclicTaskIsRunning = true;

            return true;
        }

        /// <summary>
        /// Sends the output image to the device, first clearing it when doClear is set.
        /// </summary>
        void WriteOutput(byte devAddr, bool doClear = false)
        {
            var isAC1 = DeviceValues.IdentCode.Number == 0;

            var outimg = DeviceDescription.OutputImage;

            // For variant 6, clearing marks the second data item as ignored, so the
            // single-register write is skipped once, and calls ClearBytes(0, 1) on the image.
            if (doClear)
                if (IsRotorkModbusVariant)
                {
                    outimg.DataList[1].IgnoreThis = true;
                    outimg.ClearBytes(0, 1);
                }
                else
                {
                    outimg.ClearImage();
                }

            int numOfOutputRegs = DeviceDescription.ConfigOutputItems;
            int numOfOutputBytes = numOfOutputRegs * 2;

            // The image is fetched as two bytes per configured output register, with the length
            // cast to byte.
            byte[] outImg = outimg.GetImage((byte)numOfOutputBytes);

            // Register i gets image bytes 2i and 2i+1; with 2 registers, bytes 0–1 go to the base
            // address and bytes 2–3 to base + 1.
            if (isAC1)
            {
                int reg = _cyclicOutputStartAddress;
                byte[] onoff = new byte[2];
                int byteIdx = 0;
                for (int i = 0; i < numOfOutputRegs; i++)
                {
                    onoff[0] = outImg[byteIdx];
                    onoff[1] = outImg[byteIdx + 1];
                    ModbusApi.WriteSingleOutput(devAddr, reg++, onoff);
                    byteIdx += 2;
                }
            }

            if (IsRotorkModbusVariant)
            {
                // An IgnoreThis flag skips one write and is reset so the next call writes again.
                if (outimg.DataList[0].IgnoreThis)
                {
                    outimg.DataList[0].IgnoreThis = false; //Flag zurücksetzen
                }
                else
                {
                    // The coil request takes image bytes 0 and 1 in swapped order.
                    byte[] req = new byte[2];
                    req[0] = outImg[1];
                    req[1] = outImg[0];
                    ModbusApi.WriteMultipleCoils(devAddr, this._cyclicOutputStartCoilAddress, this._cyclicOutputNumberOfCoils, req);
                    // When the trigger is set, it is reset and two extra coil writes follow, first
                    // with 1 and then with 0 in the first request byte.
                    if (TriggerRotorkClearAndStop)
                    {
                        TriggerRotorkClearAndStop = false;
                        req[0] = 1;
                        req[1] = 0;
                        ModbusApi.WriteMultipleCoils(devAddr, this._cyclicOutputStartCoilAddress, this._cyclicOutputNumberOfCoils, req);
                        req[0] = 0;
                        req[1] = 0;
                        ModbusApi.WriteMultipleCoils(devAddr, this._cyclicOutputStartCoilAddress, this._cyclicOutputNumberOfCoils, req);
                    }
                }

                // The register at _cyclicOutputStartAddress gets image bytes 2 and 3.
                if (outimg.DataList[1].IgnoreThis)
                {
                    outimg.DataList[1].IgnoreThis = false; //Flag zurücksetzen
                }
                else
                {
                    byte[] onoff = new byte[2];
                    onoff[0] = outImg[2];
                    onoff[1] = outImg[3];
                    ModbusApi.WriteSingleOutput(devAddr, this._cyclicOutputStartAddress, onoff);
                }
            }
            else if (!isAC1)
            {
                ModbusApi.WriteOutput(devAddr, _cyclicOutputStartAddress, outImg);
            }
        }
    }
}
