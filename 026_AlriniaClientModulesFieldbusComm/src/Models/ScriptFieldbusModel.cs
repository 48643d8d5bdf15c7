/*
 * Drives one fieldbus device from a script. It either creates the device through the static
 * fieldbus factory from the adapter properties, or adopts a device that already exists. It then
 * binds named input and output bits of the device's process images to properties. The movement
 * helpers set an output bit, poll the matching input bit with the base class's cancellable
 * WaitAsync, release the output and report the position as a message. Every output value is set
 * inside WriteBitItem, which skips the write when the device is off or the script is cancelled,
 * and an optional BitItemCallback can take over reads and writes.
 */
using System;
using System.Threading.Tasks;

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models
{
    public class ScriptFieldbusModel : ScriptModel
    {
        /// <summary>
        /// Hides the base Text field with the extended key set, so code in this class sees both the
        /// inherited keys and the device keys. Code in ScriptModel still binds to its own base
        /// instance.
        /// </summary>
        protected new TextKeys Text = new TextKeys();

        protected class TextKeys : ScriptModel.TextKeys
        {
            /// <summary>
            /// Each key holds a German and an English text; GetText returns one of them depending
            /// on IsLanguageGerman.
            /// </summary>
            public TxDef CantCreateFieldbus = new TxDef("Feldbus-Instance kann mit den angegebenen Parametern nicht erstellt werden", "Fieldbus instance can't be created by the specified parameters");
            public TxDef DeviceNotDefined = new TxDef("Steuerung ist nicht definiert", "Device is not defined");
            public TxDef DeviceState = new TxDef("Steuerung-Zustand", "Device state");
            public TxDef FailedToSetDeviceState = new TxDef("Gerätezustand kann nicht geändert werden", "Device state cannot be changed");
            public TxDef StartCyclicOperation = new TxDef("Zyklische Operation starten", "Start cyclic operation");
            public TxDef CurrentPosition = new TxDef("Aktuelle Position", "Current position");
            public TxDef MoveClose = new TxDef("Fahre ZU", "Move CLOSE");
            public TxDef MoveOpen = new TxDef("Fahre AUF", "Move OPEN");
            public TxDef MoveToEndPosClose = new TxDef("Fahre zur Endposition ZU", "Move to end position CLOSE");
            public TxDef MoveToEndPosOpen = new TxDef("Fahre zur Endposition AUF", "Move to end position OPEN");
            public TxDef MoveToSetpoint = new TxDef("Fahre zur Sollposition", "Move to Setpoint");
        }

        public ScriptFieldbusModel() : base()
        {
        }

        #region Own Properties

        // set any privat values for adapter
        // must set inner than AdapterSettings.XyzIValue
        public AdapterSettings AdapterSettings;

        public string AdapterName { get; set; }

        /// <summary>
        /// CreateFieldbusAsync builds fresh adapter settings only for ModbusRtu and Profibus. For
        /// any other type it passes whatever AdapterSettings already holds.
        /// </summary>
        public FieldbusType FieldbusType { get; set; } = FieldbusType.Undefined;

        public string DeviceAddress { get; set; } = null;

        /// <summary>
        /// Copied unchanged into BaudRate.Value of the settings built in CreateFieldbusAsync.
        /// </summary>
        public int AdapterBaudrate { get; set; } = 4;  // MR-T: 38.400; DP-T: 12.000 kbit/s

        public bool EnableReadDeviceValues { get; set; } = true;

        public string LogFilePath { get; set; } = "";

        /// <summary>
        /// Fieldbus, Adapter and Device are assigned only by CreateFieldbusAsync and TakeDevice.
        /// </summary>
        public IFieldbus Fieldbus { get; private set; } = null;

        public IAdapter Adapter { get; private set; } = null;

        public IDevice Device { get; private set; } = null;

        public DeviceValues DeviceValues => Device?.DeviceValues;

        public bool IsDeviceInCyclicMode => (Device != null) && (Device.CyclicState == CyclicState.Operate);

        /// <summary>
        /// A missing device counts as off, so CheckIfValid rejects every write until a device is
        /// set.
        /// </summary>
        public bool IsDeviceInOffMode => (Device == null) || (Device.CyclicState == CyclicState.Off);

        /// <summary>
        /// These bit properties stay null until SetupProcessImagesAccess runs. They are null again
        /// after it runs if the device description has no such item.
        /// </summary>
        public BitItem InPosition { get; set; } = null;

        public BitItem InRunning { get; set; } = null;

        public BitItem InRunningOpen { get; set; } = null;

        public BitItem InRunningClose { get; set; } = null;

        public BitItem InEndPositionClose { get; set; } = null;

        public BitItem InEndPositionOpen { get; set; } = null;

        public BitItem InSetpointReached { get; set; } = null;

        public BitItem OutOpen { get; set; } = null;

        public BitItem OutClose { get; set; } = null;

        public BitItem OutSpeed { get; set; } = null;

        public BitItem OutSetpoint { get; set; } = null;

        public BitItem OutSetpointValue { get; set; } = null;

        /// <summary>
        /// Callback for writing/reading a bit item:
        /// on write a return value &lt; 0 lets ".Value" be set, a return value &gt;= 0 means the action is done by the callback;
        /// on read it is called with value -1 before ".Value" is returned.
        /// </summary>
        public Func<BitItem, int, int> BitItemCallback { get; set; } = null;
        #endregion

        /// <summary>
        /// Runs the script's public "Main" method by reflection with the device as its argument.
        /// Failures land in Error rather than being thrown, and the bool result is dropped here.
        /// </summary>
        public async Task MainAsync(IDevice device)
        {
            await InvokeMethodAsync("Main", new object[] { device });
        }

        public async Task CreateFieldbusAsync()
        {
            // Releases any previously created fieldbus first, so repeated calls do not leave old
            // instances open.
            DisposeFieldbus();

            if (FieldbusType == FieldbusType.ModbusRtu)
            {
                AdapterSettings = new ModbusRtuAdapterSettings()
                {
                    BaudRate = { Value = AdapterBaudrate },
                };
            }
            else if (FieldbusType == FieldbusType.Profibus)
            {
                AdapterSettings = new ProfibusAdapterSettings()
                {
                    BaudRate = { Value = AdapterBaudrate }
                };
            }

            // The language code follows IsLanguageGerman ("de" or "en"). The factory receives the
            // device address and log path exactly as set in the properties.
            Device = await global::Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.GetDeviceAsync(
                FieldbusType,
                AdapterName,
                DeviceAddress,
                AdapterSettings,
                IsLanguageGerman ? "de" : "en",
                EnableReadDeviceValues,
                LogFilePath);

            // A null result from the factory is turned into an exception with a localized message,
            // so callers never continue with an unset Device.
            if (Device == null)
            {
                throw new InvalidOperationException(GetText(Text.CantCreateFieldbus));
            }

            Fieldbus = Device.Fieldbus;
            Adapter = Device.Adapter;

            // The bit properties must be rebound after each new device, because they point into
            // that device's process images.
            SetupProcessImagesAccess();
        }

        /// <summary>
        /// Adopts an existing device and copies its type, adapter name, address and log path back
        /// into the properties, so they describe the device actually in use. Unlike
        /// CreateFieldbusAsync, it does not dispose an earlier fieldbus.
        /// </summary>
        public void TakeDevice(IDevice device)
        {
            if (device == null)
            {
                throw new InvalidOperationException(GetText(Text.DeviceNotDefined));
            }

            Device = device;
            Fieldbus = Device.Fieldbus;
            Adapter = Device.Adapter;
            FieldbusType = Fieldbus.FieldbusType;
            AdapterName = Adapter.Name;
            DeviceAddress = device.Address;
            LogFilePath = Fieldbus.Logger.FilePath;

            SetupProcessImagesAccess();
        }

        /// <summary>
        /// Each lookup yields null when the device, its description or the image is missing.
        /// WriteBitItem treats a null output bit as nothing to do, and ReadBitItem returns -1 for a
        /// null input bit.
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
        /// Clearing the reference makes a second call do nothing.
        /// </summary>
        public void DisposeFieldbus()
        {
            Fieldbus?.Dispose();
            Fieldbus = null;
        }

        /// <summary>
        /// Verifies the state after the change and throws with both states in the message if it
        /// differs. SetDeviceToOperate and SetDeviceToOff do not check the result.
        /// </summary>
        public async Task SetDeviceState(CyclicState state)
        {
            await Device.ChangeCyclicStateAsync(state);
            if (Device.CyclicState != state)
            {
                throw new InvalidOperationException($"{GetText(Text.FailedToSetDeviceState)}: '{Device.CyclicState}' -> '{state}'");
            }
        }

        public async Task SetDeviceToOperate()
        {
            await Device.ChangeCyclicStateAsync(CyclicState.Operate);
        }

        public async Task SetDeviceToOff()
        {
            await Device.ChangeCyclicStateAsync(CyclicState.Off);
        }

        /// <summary>
        /// doStop writes 0 and otherwise 1. With textId null the default text is sent, and an empty
        /// string yields no message.
        /// </summary>
        public bool MoveOpen(bool doStop = false, object textId = null)
        {
            var text = GetText(textId ?? Text.MoveOpen);
            return WriteBitItem(OutOpen, doStop ? 0 : 1, text);
        }

        public bool MoveClose(bool doStop = false, object textId = null)
        {
            var text = GetText(textId ?? Text.MoveClose);
            return WriteBitItem(OutClose, doStop ? 0 : 1, text);
        }

        /// <summary>
        /// Sets OutClose and polls InEndPositionClose for up to the timeout (60000 ms is 600 polls
        /// of 100 ms). It then releases OutClose and reports the position. The result is read from
        /// the input bit, not from WaitAsync.
        /// </summary>
        public async Task<bool> MoveToEndPositionCloseAsync(object textId, int timeoutInMilliseconds = 60000)
        {
            // An empty textId falls back to the default move text, so the parameterless overload
            // still sends a message.
            var text = GetText(textId, Text.MoveToEndPosClose);
            WriteBitItem(OutClose, 1, text);
            await WaitAsync(timeoutInMilliseconds, () => InEndPositionClose.Value > 0);
            // A null text sends no message, but the release write is still subject to
            // CheckIfValid.
            WriteBitItem(OutClose, 0, null);

            SendMessagePosition();
            return InEndPositionClose.Value > 0;
        }

        public async Task<bool> MoveToEndPositionCloseAsync(int timeoutInMilliseconds = 60000)
        {
            return await MoveToEndPositionCloseAsync(string.Empty, timeoutInMilliseconds);
        }

        public async Task<bool> MoveToEndPositionOpenAsync(object textId, int timeoutInMilliseconds = 60000)
        {
            var text = GetText(textId, Text.MoveToEndPosOpen);
            WriteBitItem(OutOpen, 1, text);
            await WaitAsync(timeoutInMilliseconds, () => InEndPositionOpen.Value > 0);
            WriteBitItem(OutOpen, 0, null);

            SendMessagePosition();
            return InEndPositionOpen.Value > 0;
        }

        public async Task<bool> MoveToEndPositionOpenAsync(int timeoutInMilliseconds = 60000)
        {
            return await MoveToEndPositionOpenAsync(string.Empty, timeoutInMilliseconds);
        }

        /// <summary>
        /// A negative setpointValue keeps whatever value OutSetpointValue already holds and only
        /// triggers the move.
        /// </summary>
        public async Task<bool> MoveToSetpointAsync(object textId, int setpointValue = -1, int timeoutInMilliseconds = 60000)
        {
            var text = GetText(textId, Text.MoveToSetpoint);
            if (setpointValue >= 0)
            {
                // The two-argument overload passes an empty textId, so the message becomes the
                // default "Out: ..." text.
                WriteBitItem(OutSetpointValue, setpointValue);
                text = text + ": " + setpointValue;
            }

            WriteBitItem(OutSetpoint, 1, text);
            // First waits up to 5 s for InSetpointReached to drop to 0. A flag still set from an
            // earlier setpoint therefore does not end the main wait at once.
            await WaitAsync(5000, () => InSetpointReached.Value == 0);
            await WaitAsync(timeoutInMilliseconds, () => InSetpointReached.Value > 0);
            WriteBitItem(OutSetpoint, 0, null);

            SendMessagePosition();
            return InSetpointReached.Value > 0;
        }

        public async Task<bool> MoveToSetpointAsync(int setpointValue = -1, int timeoutInMilliseconds = 60000)
        {
            return await MoveToSetpointAsync(string.Empty, setpointValue, timeoutInMilliseconds);
        }

        /// <summary>
        /// A negative position means reading InPosition. The message appends the text of each set
        /// status bit, for example "&lt;position text&gt; = 42 (&lt;setpoint reached text&gt;)".
        /// </summary>
        public int SendMessagePosition(int position = -1)
        {
            if (position < 0)
            {
                position = ReadBitItem(InPosition);
            }

            var text = $"{InPosition.Text} = {position}";
            if (InSetpointReached.Value > 0)
            {
                text += " (" + InSetpointReached.Text + ")";
            }
            if (InEndPositionClose.Value > 0)
            {
                text += " (" + InEndPositionClose.Text + ")";
            }
            if (InEndPositionOpen.Value > 0)
            {
                text += " (" + InEndPositionOpen.Text + ")";
            }

            SendMessage(text);
            return position;
        }

        /// <summary>
        /// Null-safe lookup; it returns null when any link from Device to the image is missing.
        /// </summary>
        public BitItem GetInputBit(EBitItemId id)
        {
            return Device?.DeviceDescription?.InputImage?.GetBitItem(id);
        }

        public BitItem GetOutputBit(EBitItemId id)
        {
            return Device?.DeviceDescription?.OutputImage?.GetBitItem(id);
        }

        /// <summary>
        /// The id is resolved in the output image, so an input id yields null and nothing is
        /// written.
        /// </summary>
        public void WriteBitItem(EBitItemId id, int value)
        {
            WriteBitItem(GetOutputBit(id), value);
        }

        /// <summary>
        /// Returns false only when CheckIfValid fails, and true otherwise, even when the callback
        /// handled the write. A null bit item returns true without any message or write.
        /// </summary>
        public virtual bool WriteBitItem(BitItem bitItem, int value, object textId)
        {
            if (bitItem == null)
            {
                return true;
            }

            // format message
            var msg = GetText(textId, $"Out: \"{bitItem.Text}\" = {value}");

            // check for execute
            if (!CheckIfValid(msg))
            {
                return false;
            }

            // write value
            var write = BitItemCallback == null ? true : BitItemCallback(bitItem, value) < 0;
            // With a callback present, the stored value is set only when the callback returns a
            // negative number. Zero or more means the callback performed the action itself.
            if (write)
            {
                // The cast keeps only the low 16 bits in an unchecked context, for example -1
                // becomes 65535.
                bitItem.Value = (ushort)value;
            }
            return true;
        }

        public virtual bool WriteBitItem(BitItem bitItem, int value)
        {
            return WriteBitItem(bitItem, value, string.Empty);
        }

        /// <summary>
        /// After a successful write it pauses for the given time without a break condition, so the
        /// result is false only if cancellation stops the wait.
        /// </summary>
        public virtual async Task<bool> WriteBitItemAsync(BitItem bitItem, int value, object textId, int milliseconds)
        {
            if (!WriteBitItem(bitItem, value, textId))
            {
                return false;
            }

            return await WaitAsync(milliseconds);
        }

        public int ReadBitItem(EBitItemId id)
        {
            return ReadBitItem(GetInputBit(id));
        }

        /// <summary>
        /// The callback is called with -1 before the read, so it can refresh bitItem.Value; its
        /// return value is ignored.
        /// </summary>
        public int ReadBitItem(BitItem bitItem)
        {
            if (bitItem == null)
            {
                return -1;
            }

            if (BitItemCallback != null)
            {
                BitItemCallback(bitItem, -1);
            }

            return bitItem.Value;
        }

        /// <summary>
        /// A write is valid only while a device exists that is not in CyclicState.Off and the
        /// script is not cancelled. The message is sent only when the write is valid.
        /// </summary>
        public virtual bool CheckIfValid(string msg = null)
        {
            var result = !IsDeviceInOffMode && !IsCanceled;
            if (result && !string.IsNullOrEmpty(msg))
            {
                SendMessage(msg);
            }
            return result;
        }

    }
}
