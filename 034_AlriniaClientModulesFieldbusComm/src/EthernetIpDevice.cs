/*
 * Drives one EtherNet/IP device on top of DeviceBase by forwarding every request to the IDeviceApi
 * held in NetworkDevice, which UpdateDeviceValues must assign before any read, write or state
 * change runs. Acyclic telegrams name class, instance and attribute ids in a comma-separated
 * header, while data objects turn an identifier's section and number into class and attribute ids.
 * Cyclic state changes open or close the acyclic connection and start or stop a background loop
 * that swaps the input and output process images. The caller and that loop share two flags to stop
 * the loop.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp
{
    public class EthernetIpDevice : DeviceBase
    {
        /* P R I V A T E   M E M B E R S */

        private DeviceDescription.DeviceDescription _deviceDescription;

        /// <summary>
        /// Set by the caller before the loop task starts, and cleared by the loop when it exits or
        /// by its fault continuation. StartCyclicTask(false) polls it to wait for the loop to end.
        /// </summary>
        private bool _cyclicTaskIsRunning;
        /// <summary>
        /// Set when a stop is requested or when opening the cyclic connection fails. The loop reads
        /// it on each pass.
        /// </summary>
        private bool _stopCyclicTask;

        /* P U B L I C   M E T H O D S */

        /* O V E R R I D E   M E T H O D S */

        public override DeviceDescription.DeviceDescription DeviceDescription
        {
            get => _deviceDescription;
            protected set
            {
                _deviceDescription = value;
                // Every description assigned here is marked little-endian, so a null value would
                // throw on this line.
                _deviceDescription.IsBigEndian = false;
            }
        }

        /// <summary>
        /// Methods below use this without null checks, so UpdateDeviceValues must have set it
        /// first.
        /// </summary>
        public IDeviceApi NetworkDevice { get; set; }

        public EthernetIpDevice(IAdapter parent, bool isDiscovered = false)
            : base(parent)
        {
            IsFoundByDiscovery = isDiscovered;
        }

        public override async Task InternReadImportantDataObjects()
        {
        }

        protected override Result InternGetDeviceDescription()
        {
            // Only logs the device's maximum lengths and the configured module value, then returns
            // an empty Result without loading any description.
            Logger.WriteInfo(this, $"Output bytes to target max.  = {NetworkDevice.OutputLengthMax}");
            Logger.WriteInfo(this, $"Input bytes from target max. = {NetworkDevice.InputLengthMax}");

            string ioBytes = Fieldbus.Settings.ModuleConfiguration.GetValueListItem();
            Logger.WriteInfo(this, "In/Output bytes = " + ioBytes);

            return new Result(this);
        }

        protected override void InternGetDeviceDescriptionInfo(DevDescParams devDescParams)
        {
        }

        protected override async Task InternChangeCyclicStateAsync(ResultCyclicState result)
        {
            // Assumes the requested state succeeds; unknown states keep the current state and any
            // exception falls back to Off.
            result.ChangedState = result.NewState;

            try
            {
                switch (result.NewState)
                {
                    // Off and Stop close both the acyclic and the cyclic connection.
                    case CyclicState.Off:
                    case CyclicState.Stop:
                        StartAcyclicTask(false);
                        StartCyclicTask(false);
                        break;

                    // AcyclicOnly stops cyclic exchange before opening acyclic access, so both never
                    // run together.
                    case CyclicState.AcyclicOnly:
                        StartCyclicTask(false);
                        StartAcyclicTask(true);
                        break;

                    // Clear and Operate close acyclic access before starting cyclic exchange.
                    case CyclicState.Clear:
                    case CyclicState.Operate:
                        StartAcyclicTask(false);
                        StartCyclicTask(true);
                        break;

                    default:
                        result.ChangedState = CyclicState;
                        break;
                }

                // This fixed 100 ms pause runs in every case that does not throw, unknown states
                // included.
                await Task.Delay(100);
            }
            catch (Exception )
            {
                try
                {
                    // Cleanup try: a second failure is swallowed so the reported state still ends
                    // as Off.
                    StartCyclicTask(false);
                }
                catch (Exception )
                {
                }

                result.ChangedState = CyclicState.Off;
            }
        }

        protected override void InternInitDeviceValues()
        {
            DeviceValues = new EthernetIpDeviceValues();
        }

        protected override async Task InternWriteServiceTelegramAsync(Result result)
        {
            string dataLen = "512";
            // Parsed as decimal ids: class 100, instance 0, attribute 100. Because it has three
            // entries, the read-back uses GetAttributeSingle.
            string header  = "100,0,100";
            byte[] data    = result.RequestData;
            ResultAcyclicData res = new ResultAcyclicData(this) { ReqHeader = header, ReqData = BitConverter.ToString(data) };

            // Needs at least seven request bytes. When bytes 5 and 6 are both 0xF0, the write is
            // skipped and only the read-back runs. Otherwise the write runs first, and a false
            // UpdateBy ends the method without reading.
            if (data[5] != 0xF0 || data[6] != 0xF0)
            {
                Logger.WriteInfo(this, $"Write: header = {header}, data = {dataLen}");
                await InternWriteAcyclicDataAsync(res);
                if (result.UpdateBy(res) == false)
                    return;
            }

            res.ReqData = dataLen;
            await InternReadAcyclicDataAsync(res);
            result.UpdateBy(res);
        }

        protected override async Task InternReadDataObjectAsync(ResultDataObject result)
        {
            if (GetIdsByDataObject(result, out int classId, out int attrId) == false)
                return;

            // Data objects always address instance 1, and the ids come from GetIdsByDataObject.
            byte[] data = NetworkDevice.GetAttributeSingle(classId, 1, attrId);
            // Errors are attached to the result, but ResponseData is still set from whatever the
            // device returned.
            CheckAndAddNetworkError(result);

            result.ResponseData = data;
        }

        protected override async Task InternWriteDataObjectAsync(ResultDataObject result)
        {
            if (GetIdsByDataObject(result, out int classId, out int attrId) == false)
                return;

            byte[] data = NetworkDevice.SetAttributeSingle(classId, 1, attrId, result.RequestData);
            CheckAndAddNetworkError(result);

            result.ResponseData = data;
        }

        protected override async Task InternReadAcyclicDataAsync(ResultAcyclicData result)
        {
            // A read needs class and instance. With only two header entries attrId stays -1 and
            // all attributes are read: "1,1" reads every attribute of class 1 instance 1, while
            // "1,1,7" reads only attribute 7.
            if (GetIdsByAcyclicData(result, out int classId, out int instanceId, out int attrId, 2) == false)
                return;

            try
            {
                byte[] data = attrId >= 0 ? NetworkDevice.GetAttributeSingle(classId, instanceId, attrId) : NetworkDevice.GetAttributeAll(classId, instanceId);
                result.ResponseData = data;
                CheckAndAddNetworkError(result);
            }
            catch (Exception exception)
            {
                result.AddError(exception);
            }
        }

        protected override async Task InternWriteAcyclicDataAsync(ResultAcyclicData result)
        {
            // A write needs all three ids, so a header with two entries is rejected with an error.
            if (GetIdsByAcyclicData(result, out int classId, out int instanceId, out int attrId, 3) == false)
                return;

            try
            {
                byte[] data = ValueHelper.ToByteArray(result.ReqData);
                byte[] resp = NetworkDevice.SetAttributeSingle(classId, instanceId, attrId, data);
                result.ResponseData = resp;
                CheckAndAddNetworkError(result);
            }
            catch (Exception exception)
            {
                result.AddError(exception);
            }
        }

        public override Task InternFlashLeds(Result result)
        {
            return Task.CompletedTask;
        }

        /* I N T E R N   M E T H O D S */

        internal void UpdateDeviceValues(IDeviceApi networkDevice)
        {
            NetworkDevice = networkDevice;
            Address = networkDevice.IpAddress;
            // The ident code is fixed at 1, and the device serial number is cast to int.
            DeviceValues.IdentCode.Number = 1;
            DeviceValues.SerialNumber.Number = (int) networkDevice.SerialNumber;
        }

        /* P R I V A T E   M E T H O D S */

        private void StartCyclicTask(bool doStart)
        {
            // Starting while running, or stopping while stopped, does nothing.
            if (doStart && _cyclicTaskIsRunning)
                return;
            if (doStart == false && _cyclicTaskIsRunning == false)
                return;

            // Setting the flag before Task.Run makes a second start call return at once.
            if (doStart)
                _cyclicTaskIsRunning = true;
            _stopCyclicTask = doStart == false;

            if (doStart == false)
            {
                // Stopping blocks the calling thread, checking every 200 ms with no timeout until
                // the loop clears the flag.
                while (_cyclicTaskIsRunning)
                {
                    System.Threading.Thread.Sleep(200);
                }
                return;
            }

            Task.Run(async () =>
            {
                // The images and cycle times are read once when the loop starts, so later changes
                // are not seen by a running loop.
                ProcessImage outputImage = DeviceDescription.OutputImage;
                ProcessImage inputImage  = DeviceDescription.InputImage;
                int          delayIn     = Adapter.Settings.InputCycleTime.Value;
                int          delayOut    = Adapter.Settings.OutputCycleTime.Value;

                Logger.WriteInfo(this, "Cyclic Running Loops startet: ");
                Logger.WriteInfo(this, "Defined in xml    : " +
                                       $"Count(in) = {inputImage.ByteCount}, Count(out) = {outputImage.ByteCount}" +
                                       $", Rate(in) = {delayIn}, Rate(out) = {delayOut}");
                Logger.WriteInfo(this, "Defined in Profile: " +
                                       $"Count(in) = {NetworkDevice.InputLengthMax}, Count(out) = {NetworkDevice.OutputLengthMax}" +
                                       $", Rate(in) = {NetworkDevice.InputRate}, Rate(out) = {NetworkDevice.OutputRate}");

                // If opening fails, the stop flag ends the loop before its first pass, and
                // CyclicCloseAsync is still called.
                bool res = await NetworkDevice.CyclicOpenAsync();
                if (res == false)
                    _stopCyclicTask = true;
                await Task.Delay(50);

                // Each pass reads input, writes the output image and then waits InputCycleTime
                // milliseconds. OutputCycleTime is only logged.
                while (_stopCyclicTask == false && NetworkDevice.IsCyclicOpen)
                {
                    // read data from the network and set it to the input image
                    byte[] bIn = NetworkDevice.GetCyclicInputData(out int inCounter);
                    Logger.WriteInfo(this, $"Input  [{inCounter:D3}][{bIn.Length:D2}]: {BitConverter.ToString(bIn)}");
                    // Incoming bytes are copied into the input image from offset 0.
                    inputImage.UpdateImage(bIn, 0);

                    // get the output image with data and sent it to the network
                    byte[] bOut = outputImage.GetImage();
                    NetworkDevice.SetCyclicOutputData(bOut, out int outCounter);
                    Logger.WriteInfo(this, $"Output [{outCounter:D3}][{bOut.Length:D2}]: {BitConverter.ToString(bOut)}");
                    await Task.Delay(delayIn);
                }

                await NetworkDevice.CyclicCloseAsync();

                // Cleared here on a normal exit. The OnlyOnFaulted continuation clears it if the
                // loop throws, so a waiting stop call can return.
                _cyclicTaskIsRunning = false;
                Logger.WriteInfo(this, "Task Running Loop finished");
            }).ContinueWith(t => _cyclicTaskIsRunning = false, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void StartAcyclicTask(bool doStart)
        {
            // The open state comes from the device itself, not from a local flag, so repeated
            // calls have no effect.
            if (doStart && NetworkDevice.IsAcyclicOpen)
                return;
            if (doStart == false && NetworkDevice.IsAcyclicOpen == false)
                return;

            if (doStart == false)
                NetworkDevice.AcyclicClose();
            else
                NetworkDevice.AcyclicOpen();
        }

        /// <summary>
        /// Resets the outputs, clears the device error, then parses the header as decimal. For
        /// example "100,0,100" gives class 100, instance 0 and attribute 100. Fewer than minIds
        /// entries adds an error and returns false, and entries after the third are ignored.
        /// </summary>
        private bool GetIdsByAcyclicData(ResultAcyclicData result, out int classId, out int instanceId, out int attrId, int minIds = 2)
        {
            classId = 0;
            instanceId = 0;
            attrId = -1;

            NetworkDevice.ClearError();
            var headerList = ValueHelper.ToIntList(result.ReqHeader, forceHex: false);
            if (headerList.Count < minIds)
            {
                result.AddError(ErrorId.WrongAcyclicDataSpecification, "Invalid data for acyclic telegram").Return(false);
                return false;
            }

            classId = headerList[0];
            instanceId = headerList[1];
            if (headerList.Count > 2)
                attrId = headerList[2];

            return true;
        }

        private bool GetIdsByDataObject(ResultDataObject result, out int classId, out int attrId)
        {
            classId = 0;
            attrId  = 0;

            NetworkDevice.ClearError();
            // Null, empty or shorter than five characters is rejected before parsing.
            if (string.IsNullOrEmpty(result.Identifier) || result.Identifier.Length < 5)
            {                
                result.AddError(ErrorId.WrongDataObjectSpecification, 
                                            $"Invalid Identifier: {result.Identifier}");
                return false;
            }
            byte.TryParse(Address, out byte deviceAddr);
            ValueHelper.SplitIdentifier(result.Identifier, out string section, out short number);
            // Worked example: section "PRM" with number 2565 gives classId 0x67 + 2565/1024 = 0x69
            // and attrId 0x900 + 2565 - 1024*2 = 0xB05. Each class covers 1024 numbers, mapped to
            // attributes 0x900 to 0xCFF. Sections not starting with "PRM" start at class 0x97.
            int classStart = section.StartsWith("PRM") ? 0x67 : 0x97;
            classId = classStart + number / 0x400;
            attrId  = 0x900 + number - 0x400 * (classId - classStart);

            return true;
        }

        private void CheckAndAddNetworkError(Result result)
        {
            // The device error is copied into the result only when the device reports one.
            if (NetworkDevice.HasError == false)
                return;

            result.AddError(NetworkDevice.Error.Id, NetworkDevice.ErrorMessage);
        }

        private void SwapData(byte[] data)
        {
            // Swaps adjacent byte pairs in place, and an odd trailing byte stays put: {1,2,3}
            // becomes {2,1,3}.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                (data[i], data[i + 1]) = (data[i + 1], data[i]);
            }
        }
    }
}
