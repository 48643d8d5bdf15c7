/*
 * Extends the script runtime with access to one fieldbus device. The device comes from
 * CreateFieldbus, which builds Modbus RTU or Profibus adapter settings from AdapterBaudrate and
 * obtains the device through Fieldbus.GetDeviceAsync. It can also come from TakeDevice, which
 * adopts an existing device and copies its settings back into the properties. Both paths then fill
 * the In and Out BitItem properties from the device description's process images. Scripts access
 * those items through ReadBitItem and WriteBitItem, where an optional BitItemCallback can take
 * part, and change the cyclic state with SetDeviceState.
 */
using System;
using System.Threading.Tasks;

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Base
{
    public class ScriptBaseFieldbus : ScriptBase
    {
        /// <summary>
        /// Replaced by CreateFieldbus for the two handled bus types; for other types it is passed
        /// on as it stands.
        /// </summary>
        public AdapterSettings AdapterSettings;
        public int AdapterBaudrate { get; set; } = 4;
        public string AdapterName { get; set; }
        public FieldbusType FieldbusType { get; set; }
        public string Language { get; set; } = "de";
        public string DeviceAddress { get; set; }
        public bool EnableReadDeviceValues { get; set; } = true;
        public string LogFilePath { get; set; } = "";

        public IFieldbus Fieldbus { get; private set; }
        public IAdapter Adapter { get; private set; }
        public IDevice Device { get; private set; }
        public DeviceValues DeviceValues => Device?.DeviceValues;
        /// <summary>
        /// A missing device counts as off but not as operating, so both flags are false only for a
        /// present device in some other state.
        /// </summary>
        public bool IsDeviceInCyclicMode => Device != null && Device.CyclicState == CyclicState.Operate;
        public bool IsDeviceInOffMode => Device == null || Device.CyclicState == CyclicState.Off;

        public BitItem InPosition { get; set; }
        public BitItem InRunning { get; set; }
        public BitItem InRunningOpen { get; set; }
        public BitItem InRunningClose { get; set; }
        public BitItem InEndPositionClose { get; set; }
        public BitItem InEndPositionOpen { get; set; }
        public BitItem InSetpointReached { get; set; }
        public BitItem OutOpen { get; set; }
        public BitItem OutClose { get; set; }
        public BitItem OutSpeed { get; set; }
        public BitItem OutSetpoint { get; set; }
        public BitItem OutSetpointValue { get; set; }
        public Func<BitItem, int, int> BitItemCallback { get; set; }

        //---------------------------------------------------------------------------------------

        public async Task CreateFieldbus()
        {
            // Releases any previous fieldbus first, so a failure below leaves Fieldbus null.
            DisposeFieldbus();

            // For any other FieldbusType, AdapterSettings keeps its current value and is passed on
            // unchanged.
            if(FieldbusType == FieldbusType.ModbusRtu) {
                AdapterSettings = new ModbusRtuAdapterSettings {
                                                                    BaudRate = {
                                                                                    Value = AdapterBaudrate
                                                                                }
                                                                };
            }
            else if(FieldbusType == FieldbusType.Profibus) {
                AdapterSettings = new ProfibusAdapterSettings {
                                                                    BaudRate = {
                                                                                    Value = AdapterBaudrate
                                                                                }
                                                                };
            }

            Device = await global::Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.GetDeviceAsync(FieldbusType, AdapterName, DeviceAddress, AdapterSettings, Language, EnableReadDeviceValues, LogFilePath);
            // A null device becomes an exception here, so the process images are never set up
            // without a device.
            if(Device == null) {
                throw new InvalidOperationException("Can't create fieldbus with specified parameters");
            }
            Fieldbus = Device.Fieldbus;
            Adapter = Device.Adapter;

            SetupProcessImagesAccess();
        }

        /// <summary>
        /// Does not dispose the current fieldbus. Type, adapter name, address, language and log
        /// path are overwritten from the device, so a later CreateFieldbus call would use them;
        /// AdapterBaudrate is not copied.
        /// </summary>
        public void TakeDevice(IDevice device)
        {
            if(device == null) {
                throw new InvalidOperationException("Device not defined");
            }

            Device = device;
            Fieldbus = Device.Fieldbus;
            Adapter = Device.Adapter;
            FieldbusType = Fieldbus.FieldbusType;
            AdapterName = Adapter.Name;
            DeviceAddress = device.Address;
            Language = Localization.Language;
            LogFilePath = Fieldbus.Logger.FilePath;

            SetupProcessImagesAccess();
        }

        /// <summary>
        /// Each item is null when the device, its description or the image is missing; otherwise it
        /// holds whatever GetBitItem returns for the id.
        /// </summary>
        private void SetupProcessImagesAccess()
        {
            InPosition = GetInputBit(EBitItemId.IN_ACTUAL_POSITION);
            InRunning = GetInputBit(EBitItemId.IN_ACTUATOR_RUNNING);
            InRunningOpen = GetInputBit(EBitItemId.IN_RUNNING_OPEN);
            InRunningClose = GetInputBit(EBitItemId.IN_RUNNING_CLOSE);
            InEndPositionClose = GetInputBit(EBitItemId.IN_END_POSITION_CLOSE);
            InEndPositionOpen = GetInputBit(EBitItemId.IN_END_POSITION_OPEN);
            InSetpointReached = GetInputBit(EBitItemId.IN_SETPOINT_REACHED);

            OutOpen = GetOutputBit(EBitItemId.OUT_OPEN);
            OutClose = GetOutputBit(EBitItemId.OUT_CLOSE);
            OutSpeed = GetOutputBit(EBitItemId.OUT_SPEED);
            OutSetpoint = GetOutputBit(EBitItemId.OUT_SETPOINT);
            OutSetpointValue = GetOutputBit(EBitItemId.OUT_SETPOINT_VALUE);
        }

        /// <summary>
        /// Only Fieldbus is cleared; Device and Adapter keep their references.
        /// </summary>
        public void DisposeFieldbus()
        {
            Fieldbus?.Dispose();

            Fieldbus = null;
        }

        /// <summary>
        /// Checks the change by reading CyclicState again and throws if it differs, whereas
        /// SetDeviceToOperate and SetDeviceToOff do not check the outcome.
        /// </summary>
        public async Task SetDeviceState(CyclicState state)
        {
            await Device.ChangeCyclicStateAsync(state);
            if(Device.CyclicState != state) {
                throw new InvalidOperationException($"device setting to state '{state}' failed. Current state is '{Device.CyclicState}'");
            }
        }

        // ReSharper disable once UnusedMember.Global
        public async Task SetDeviceToOperate()
        {
            await Device.ChangeCyclicStateAsync(CyclicState.Operate);
        }

        // ReSharper disable once UnusedMember.Global
        public async Task SetDeviceToOff()
        {
            await Device.ChangeCyclicStateAsync(CyclicState.Off);
        }

        //----------------------------------------------------------------------------------------------

        public BitItem GetInputBit(EBitItemId id)
        {
            return Device?.DeviceDescription?.InputImage?.GetBitItem(id);
        }

        public BitItem GetOutputBit(EBitItemId id)
        {
            return Device?.DeviceDescription?.OutputImage?.GetBitItem(id);
        }

        /// <summary>
        /// Resolves the id against the output image, so an id absent there makes the call do
        /// nothing.
        /// </summary>
        public void WriteBitItem(EBitItemId id, int value)
        {
            WriteBitItem(GetOutputBit(id), value);
        }

        public void WriteBitItem(BitItem bitItem, int value)
        {
            if(bitItem == null) {
                return;
            }

            // The callback takes over the write by returning zero or more. A null callback makes
            // the comparison false, as does a negative result, and the value is then stored
            // directly. Example: a return of 0 skips the assignment, a return of -1 writes the
            // value.
            var processFieldbus = BitItemCallback?.Invoke(bitItem, value) >= 0;
            if(!processFieldbus) {
                bitItem.Value = (ushort)value;
            }
        }

        public int ReadBitItem(EBitItemId id)
        {
            return ReadBitItem(GetInputBit(id));
        }

        /// <summary>
        /// Returns -1 for a missing item. The callback receives -1 as its value and its result is
        /// ignored; Value is read afterwards, so the callback can refresh the item first.
        /// </summary>
        public int ReadBitItem(BitItem bitItem)
        {
            if(bitItem == null) {
                return -1;
            }

            BitItemCallback?.Invoke(bitItem, -1);

            return bitItem.Value;
        }
    }
}
