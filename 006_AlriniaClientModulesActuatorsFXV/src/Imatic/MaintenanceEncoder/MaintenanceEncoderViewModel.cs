/*
 * Lets a user read, save, load, edit and write back the calibration data of an actuator's encoder
 * or of its current and potentiometer sensing. Data from the actuator (custom block 76/1, encoder
 * array 76/2, current/poti block 76/4 and control-unit parameters 5/50..53) or from a hashed XML
 * file is decoded, checked and shown in string properties. It is also kept as hex strings in one
 * EncoderCalibrationData object, which the edit, store and transfer commands read and change.
 * Transfer patches the live blocks read from the actuator with the stored values and writes them
 * back. Checkbox choices are loaded from a config file on construction and saved on dispose.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.TorqueDefaultCalibrations;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.ListSelection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.TextInput;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal;
using MoreLinq;
using ReactiveUI;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Application = System.Windows.Application;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder
{
    /// <summary>
    /// View model for the encoder maintenance page; it also implements the busy/cancel contract so
    /// a busy layer can show progress and a cancel button while an actuator command runs.
    /// </summary>
    public class MaintenanceEncoderViewModel : DisposableReactiveObject, ICancelableBusy
    {
        /// <summary>
        /// Placeholder shown in every value field until real data has been read or loaded;
        /// StoreToFileCommand also treats it as "no serial number".
        /// </summary>
        private const string UndefString = "-//-";
        /// <summary>
        /// Operation mode values passed to ChangeModeAsync and compared with the faceplate's mode
        /// switch value; transfers need mode off, and the zero calibration briefly switches to
        /// learn mode.
        /// </summary>
        public const uint OperationModeOff = 2;
        public const uint OperationModeLearn = 4;

        /// <summary>
        /// Expected values of the 32-bit words at offsets 0 and 16 of the current/poti block; a
        /// mismatch marks that block as unusable.
        /// </summary>
        private const uint TorqueEEPMagic = 0xD5B7F12F;
        private const uint PotiEEPMagic = 0xFBE2725A;

        /// <summary>
        /// Range limits for slopes, offsets and motor currents, used by the normalization checks
        /// and by the value-edit dialog; e.g. slopes are shown as hex 00D2..06A4 (210..1700),
        /// offsets as C0..40 (-64..64).
        /// </summary>
        private ushort MD_SLOPE_LIMIT_LO = 210;
        private ushort MD_SLOPE_LIMIT_HI = 1700;
        private sbyte MD_OFFSET_LIMIT_LO = -64;
        private sbyte MD_OFFSET_LIMIT_HI = 64;
        private ushort MD_CURRENT_LIMIT_LO = 400;
        private ushort MD_CURRENT_LIMIT_HI = 20000;

        /// <summary>
        /// Name of the per-user key/value file, under the roaming config folder, that holds the
        /// Base64 XML settings.
        /// </summary>
        private const string CgfFileName = "MaintenanceEncoder.conf";

        private readonly KeyValueFileProvider _cfg;
        private readonly JournalViewModel _journalService;

        private MaintenanceEncoderSettings _settings;
        /// <summary>
        /// Holds the persisted checkbox states and last file name; the setter also notifies the two
        /// file commands so bindings re-read them when the settings object is replaced.
        /// </summary>
        public MaintenanceEncoderSettings Settings
        {
            get { return _settings; }
            set
            {
                if (Equals(_settings, value)) return;

                _settings = value;
                this.RaisePropertyChanged(nameof(StoreToFileCmd));
                this.RaisePropertyChanged(nameof(ReadFromFileCmd));
                this.RaisePropertyChanged(nameof(Settings));
            }
        }

        /// <summary>
        /// Key under which the file dialogs remember their last folder for calibration XML files.
        /// </summary>
        public const string FilePathKey = "EncoderCalibrationFile";
        private readonly ActuatorViewModel _actuatorViewModel;
        /// <summary>
        /// Created anew at the start of each actuator read or transfer; CancelCommand cancels the
        /// latest one.
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// The working dataset: hex strings of the raw blocks plus measurement flags and
        /// control-unit values; reads, file loads and value edits fill it, store and transfer read
        /// it.
        /// </summary>
        private EncoderCalibrationData _encoderCalibrationData = new EncoderCalibrationData();

        /// <summary>
        /// Enabled while the actuator is connected. The user-level stream is combined only so the
        /// command re-evaluates when the level changes; Switch follows the level of whichever
        /// actuator is current, and CombineLatest emits only after both streams have produced a
        /// value. Results are delivered on the UI thread.
        /// </summary>
        public ICommand ReadFromActuatorCmd =>
            _readFromActuatorCmd ?? (_readFromActuatorCmd = ReactiveCommand.CreateFromTask(
                ReadFromActuatorCommand, _actuatorViewModel.IsConnectedObs.GetSubject()
                    .CombineLatest(
                        Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject()
                            .Select(x => x.Authorization.CurrentUserLevelObs)), (connected, userLevel) => connected)
                    .Do(x => { })
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)));

        /// <summary>
        /// Lazily created commands, cached in the fields below so the same instance is returned on
        /// every get.
        /// </summary>
        public ICommand StoreToFileCmd =>
            _storeToFileCmd ?? (_storeToFileCmd =
                ReactiveCommand.Create(StoreToFileCommand));

        public ICommand ReadFromFileCmd =>
            _readFromFileCmd ?? (_readFromFileCmd =
                ReactiveCommand.Create(ReadFromFileCommand));

        public ICommand ReadFromStandardCmd =>
            _readFromStandardCmd ?? (_readFromStandardCmd =
                ReactiveCommand.Create(ReadFromStandardCommand));

        /// <summary>
        /// Same enablement rule as ReadFromActuatorCmd: connected state, re-evaluated on user-level
        /// changes, observed on the UI thread.
        /// </summary>
        public ICommand TransferToActuatorCmd =>
            _transferToActuatorCmd ?? (_transferToActuatorCmd = ReactiveCommand.CreateFromTask(
                TransferToActuatorCommand, _actuatorViewModel.IsConnectedObs.GetSubject()
                    .CombineLatest(
                        Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject()
                            .Select(x => x.Authorization.CurrentUserLevelObs)), (connected, userLevel) => connected)
                    .Do(x => { })
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)));

        /// <summary>
        /// Takes the name of the field to edit as its parameter; ChangeValueCommand accepts four
        /// fixed names.
        /// </summary>
        public ICommand ChangeValueCmd =>
            _changeValueCmd ?? (_changeValueCmd =
                ReactiveCommand.Create<string>(ChangeValueCommand));

        private ICommand _readFromActuatorCmd;
        private ICommand _storeToFileCmd;
        private ICommand _readFromFileCmd;
        private ICommand _readFromStandardCmd;
        private ICommand _transferToActuatorCmd;
        private ICommand _changeValueCmd;

        private bool _encoderDataOk;
        /// <summary>
        /// True when the encoder and/or current/poti data passed their checksum and range checks;
        /// setting it also updates the state text and notifies the commands that depend on valid
        /// data.
        /// </summary>
        public bool EncoderDataOk
        {
            get { return _encoderDataOk; }
            set
            {
                if (_encoderDataOk == value) return;

                // The state text is set before the backing field so the text is already current
                // when the notifications below fire.
                EncoderDatasetState = value ? SoftwareTextsPridatra.T_MaintenanceEncoder_StateValid : SoftwareTextsPridatra.T_MaintenanceEncoder_StateInvalid;

                _encoderDataOk = value;
                this.RaisePropertyChanged(nameof(StoreToFileCmd));
                this.RaisePropertyChanged(nameof(ReadFromFileCmd));
                this.RaisePropertyChanged(nameof(ReadFromStandardCmd));
                this.RaisePropertyChanged(nameof(ChangeValueCmd));
                this.RaisePropertyChanged(nameof(EncoderDataOk));
            }
        }

        private bool _controlDataOk;
        /// <summary>
        /// True when the four control-unit torque values passed CheckEncoderTorqueNormalization;
        /// also drives the control dataset state text.
        /// </summary>
        public bool ControlDataOk
        {
            get { return _controlDataOk; }
            set
            {
                if (_controlDataOk == value) return;

                ControlDatasetState = value ? SoftwareTextsPridatra.T_MaintenanceEncoder_StateValid : SoftwareTextsPridatra.T_MaintenanceEncoder_StateInvalid;

                _controlDataOk = value;
                this.RaisePropertyChanged(nameof(ControlDataOk));
            }
        }

        /// <summary>
        /// Control-unit group is shown only when torque is measured by the encoder, since only then
        /// are parameters 5/50..53 read.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ControlDataGroupVisible { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool CalibrationDataGroupVisible { get; set; }

        /// <summary>
        /// Measurement source flags: true means the encoder supplies torque or position; false
        /// means motor current or a potentiometer, read from the current/poti block instead. They
        /// decide which blocks are read, checked and written.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool TorqueMeasIsEncoder { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool PositionMeasIsEncoder { get; set; }

        /// <summary>
        /// False after loading a built-in default calibration, true after reading from the actuator
        /// or a user file.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool DatasetIsNoDefaultCalibration { get; set; }

        /// <summary>
        /// Checkbox states chosen by the user for the transfer: which calibrations to write, the
        /// torque source and targets, and how new position limits are anchored. They persist via
        /// Settings.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool TorqueCalibrationChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool TorqueZeroCalibrationChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool PositionCalibrationChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ToEncoderChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ToControlUnitChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool FromEncoderChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool CurrentPositionChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool FinalPositionOpenChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool FinalPositionCloseChecked { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderDatasetState { get; set; }

        /// <summary>
        /// Display fields are shared: with encoder torque they show slopes/offsets in hex, with
        /// current-based torque they show the four currents (CW100, CW50, CCW50, CCW100) in
        /// decimal, as the property names hint.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderTorqueSlopeCWOrCW100 { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderTorqueSlopeCCWOrCW50 { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderTorqueOffsetCCWOrCCW50 { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderTorqueOffsetCWOrCCW100 { get; set; }

        /// <summary>
        /// Position values are shown as eight hex digits, which transfer parses back with
        /// Convert.ToUInt32(..., 16).
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderCurrentPosition { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderLimitCW { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderLimitCCW { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderClosingDirection { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string EncoderSerialNumber { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ControlDatasetState { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ControlTorqueSlopeCW { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ControlTorqueSlopeCCW { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ControlTorqueOffsetCCW { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ControlTorqueOffsetCW { get; set; }

        /// <summary>
        /// Bound to the cancel button through CancelButtonCommand.
        /// </summary>
        private void CancelCommand()
        {
            _cts.Cancel();
        }
        /// <summary>
        /// Sets every value field to the placeholder and both states to invalid, then loads
        /// settings; the actuator view model must be assigned before LoadSettings and the journal
        /// lookup, which use it.
        /// </summary>
        public MaintenanceEncoderViewModel(ActuatorViewModel actuatorViewModel)
        {
            TorqueMeasIsEncoder = true;
            PositionMeasIsEncoder = true;
            DatasetIsNoDefaultCalibration = true;
            EncoderDatasetState = SoftwareTextsPridatra.T_MaintenanceEncoder_StateInvalid;

            EncoderTorqueSlopeCWOrCW100 = UndefString;
            EncoderTorqueSlopeCCWOrCW50 = UndefString;
            EncoderTorqueOffsetCCWOrCCW50 = UndefString;
            EncoderTorqueOffsetCWOrCCW100 = UndefString;
            EncoderCurrentPosition = UndefString;
            EncoderLimitCW = UndefString;
            EncoderLimitCCW = UndefString;
            EncoderClosingDirection = UndefString;
            EncoderSerialNumber = UndefString;
            ControlDatasetState = SoftwareTextsPridatra.T_MaintenanceEncoder_StateInvalid;

            ControlTorqueSlopeCW = UndefString;
            ControlTorqueSlopeCCW = UndefString;
            ControlTorqueOffsetCCW = UndefString;
            ControlTorqueOffsetCW = UndefString;

            _actuatorViewModel = actuatorViewModel;

            // Settings file lives in the roaming configs folder so checkbox choices follow the
            // user.
            _cfg = new KeyValueFileProvider(
                System.IO.Path.Combine(Core.Common.Logic.Base.SpecialFolders.RoamingConfigsPath, CgfFileName));

            _journalService = _actuatorViewModel.JournalViewModel;

            LoadSettings();

            ShowCancelButton = true;
            CancelButtonTitle = SoftwareTexts.T_Cancel;
            CancelButtonCommand = ReactiveCommand.Create(CancelCommand);
        }

        /// <summary>
        /// Persists checkbox choices before base disposal so they survive the view's lifetime.
        /// </summary>
        protected override void DisposeImpl()
        {
            SaveSettings();

            base.DisposeImpl();
        }

        /// <summary>
        /// An empty or undecodable entry yields null from the deserializer (the fallback below), so
        /// a fresh settings object with defaults is used; the checkbox properties are then copied
        /// from it.
        /// </summary>
        private void LoadSettings()
        {
            Settings = XmlFileSerializer.DeserializeBase64String<MaintenanceEncoderSettings>(_cfg.File.StringOrDefault("Settings", "")) ??
                       new MaintenanceEncoderSettings();

            TorqueCalibrationChecked = _settings.ChkTorqueCalibration;
            FromEncoderChecked = _settings.ChkFromEncoder;
            ToEncoderChecked = _settings.ChkToEncoder;
            ToControlUnitChecked = _settings.ChkToControlUnit;
            TorqueZeroCalibrationChecked = _settings.ChkTorqueZeroCalibration;
            PositionCalibrationChecked = _settings.ChkPositionCalibration;
            CurrentPositionChecked = _settings.ChkCurrentPosition;
            FinalPositionCloseChecked = _settings.ChkFinalPositionClose;
            FinalPositionOpenChecked = _settings.ChkFinalPositionOpen;
        }

        /// <summary>
        /// Copies checkbox state back into the settings object and stores it as Base64 XML under
        /// the "Settings" key.
        /// </summary>
        private void SaveSettings()
        {
            _settings.ChkTorqueCalibration = TorqueCalibrationChecked;
            _settings.ChkFromEncoder = FromEncoderChecked;
            _settings.ChkToEncoder = ToEncoderChecked;
            _settings.ChkToControlUnit = ToControlUnitChecked;
            _settings.ChkTorqueZeroCalibration = TorqueZeroCalibrationChecked;
            _settings.ChkPositionCalibration = PositionCalibrationChecked;
            _settings.ChkCurrentPosition = CurrentPositionChecked;
            _settings.ChkFinalPositionClose = FinalPositionCloseChecked;
            _settings.ChkFinalPositionOpen = FinalPositionOpenChecked;

            _cfg.Save("Settings", XmlFileSerializer.SerializeToBase64String(Settings));
        }

        /// <summary>
        /// File dialogs start in the user's documents folder and filter for XML files.
        /// </summary>
        private FileDialogSettings CreateDialogSettings()
        {
            return new FileDialogSettings(Environment.GetFolderPath(Environment.SpecialFolder.Personal), FilePathKey, FileExtensionType.Xml);
        }

        /// <summary>
        /// Reverses byte order, e.g. 0x1234 becomes 0x3412; used because the custom encoder block
        /// stores slopes high byte first while BitConverter reads in host order.
        /// </summary>
        public static ushort SwapEndian(ushort value)
        {
            int lowByte = value & 0xFF;
            int highByte = (value >> 8) & 0xFF;

            return (ushort)((lowByte << 8) | highByte);
        }

        /// <summary>
        /// Reverses all four bytes, e.g. 0x11223344 becomes 0x44332211.
        /// </summary>
        public static uint SwapEndian(uint value)
        {
            uint b0 = value & 0x000000FF;
            uint b1 = (value >> 8) & 0x000000FF;
            uint b2 = (value >> 16) & 0x000000FF;
            uint b3 = (value >> 24) & 0x000000FF;

            return (b0 << 24) + (b1 << 16) + (b2 << 8) + (b3);
        }
        /// <summary>
        /// Converts "0A1B" into {0x0A, 0x1B}; an odd length throws ArgumentException, and non-hex
        /// pairs throw from int.Parse. Callers let these reach their catch blocks.
        /// </summary>
        private byte[] HexStringToByteArray(string hexString)
        {
            if (hexString.Length % 2 > 0)
            {
                throw new ArgumentException("Misaligned hex string specified!\n"+hexString);
            }

            byte[] data = new byte[hexString.Length / 2];

            for (int index = 0; index < hexString.Length; index = index + 2)
            {
                data[index / 2] = (byte)int.Parse(hexString.Substring(index, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return data;
        }

        /// <summary>
        /// Inverse of HexStringToByteArray: BitConverter gives "0A-1B", and removing the dashes
        /// gives "0A1B" in uppercase.
        /// </summary>
        private string ByteArrayToHexString(byte[] byteArray)
        {
            return BitConverter.ToString(byteArray, 0, byteArray.Length).Replace("-", string.Empty);
        }

        /// <summary>
        /// Replaces the working dataset with an empty one and returns every display field and both
        /// validity flags to their initial state; used before a new read or file load fills them
        /// again.
        /// </summary>
        private void ResetDataset()
        {
            _encoderCalibrationData = new EncoderCalibrationData();
            EncoderDataOk = false;
            EncoderTorqueSlopeCWOrCW100 = UndefString;
            EncoderTorqueSlopeCCWOrCW50 = UndefString;
            EncoderTorqueOffsetCCWOrCCW50 = UndefString;
            EncoderTorqueOffsetCWOrCCW100 = UndefString;
            EncoderCurrentPosition = UndefString;
            EncoderLimitCW = UndefString;
            EncoderLimitCCW = UndefString;
            EncoderClosingDirection = UndefString;
            EncoderSerialNumber = UndefString;
            ControlDataOk = false;
            ControlTorqueSlopeCW = UndefString;
            ControlTorqueSlopeCCW = UndefString;
            ControlTorqueOffsetCCW = UndefString;
            ControlTorqueOffsetCW = UndefString;
        }

        /// <summary>
        /// Decodes the motor-current part of the current/poti block: four 16-bit currents at bytes
        /// 4..11 and a CRC over bytes 0..13 stored at 14..15. Returns a bit set: 1 for a CRC
        /// mismatch, 8 for currents out of range; 0 means valid.
        /// </summary>
        private int CheckCurrentDataAndPopulate(byte[] data)
        {
            int result = 0;

            UInt16 currentCW100 = BitConverter.ToUInt16(data, 4);
            UInt16 currentCW50 = BitConverter.ToUInt16(data, 6);
            UInt16 currentCCW50 = BitConverter.ToUInt16(data, 8);
            UInt16 currentCCW100 = BitConverter.ToUInt16(data, 10);

            // The currents are written to the shared display fields before any check, so invalid
            // data is still shown to the user.
            EncoderTorqueSlopeCWOrCW100 = currentCW100.ToString();
            EncoderTorqueSlopeCCWOrCW50 = currentCW50.ToString();
            EncoderTorqueOffsetCCWOrCCW50 = currentCCW50.ToString();
            EncoderTorqueOffsetCWOrCCW100 = currentCCW100.ToString();

            if (CCITCrc16.CalculateCrc16(data, 0, 14, 0) != BitConverter.ToUInt16(data, 14))
            {
                result = 1;
            }

            // OR keeps the CRC bit, so a block failing both checks returns 9.
            result |= CheckCurrentTorqueNormalization(currentCW100, currentCW50, currentCCW50, currentCCW100) ? 0 : 8;

            return result;
        }

        /// <summary>
        /// Handles the potentiometer part of the block (bytes 16..31). Limits at 20 and 24 are
        /// shown only when position is not from the encoder; the CRC over bytes 16..29 against 30
        /// is only tested when position comes from the encoder, setting bit 2.
        /// </summary>
        private int CheckPotiDataAndPopulate(byte[] data)
        {
            int result = 0;

            if (!PositionMeasIsEncoder)
            {
                UInt32 limitCW = BitConverter.ToUInt32(data, 20);
                UInt32 limitCCW = BitConverter.ToUInt32(data, 24);

                EncoderLimitCW = limitCW.ToString();
                EncoderLimitCCW = limitCCW.ToString();
            }

            if (PositionMeasIsEncoder && CCITCrc16.CalculateCrc16(data, 16, 14, 0) != BitConverter.ToUInt16(data, 30))
            {
                result |= 0x00000002;
            }

            return result;
        }

        /// <summary>
        /// Decodes the custom encoder block: limits at 0..7 and slopes at 8..11 (high byte first,
        /// hence the swaps), offsets at 13 and 14, XOR checksums at 18, 19 and 20. Return bits: 1
        /// limits checksum, 2 checksum of bytes 16/17, 4 torque checksum, 8 torque values out of
        /// range.
        /// </summary>
        private int CheckCustomEncoderDataAndPopulate(byte[] data)
        {
            int result = 0;

            UInt32 LimitCw = SwapEndian(BitConverter.ToUInt32(data, 0));
            UInt32 LimitCcw = SwapEndian(BitConverter.ToUInt32(data, 4));
            UInt16 SlopeCw = SwapEndian(BitConverter.ToUInt16(data, 8));
            UInt16 SlopeCCw = SwapEndian(BitConverter.ToUInt16(data, 10));
            // Byte 14 holds the CW offset and byte 13 the CCW offset; the same positions are
            // written by transfer and by ChangeValueCommand.
            sbyte OffsetCw = (sbyte)data[14];
            sbyte OffsetCCw = (sbyte)data[13];

            if (PositionMeasIsEncoder)
            {
                EncoderLimitCW = LimitCw.ToString("X8");
                EncoderLimitCCW = LimitCcw.ToString("X8");
            }

            if (TorqueMeasIsEncoder)
            {
                EncoderTorqueSlopeCWOrCW100 = SlopeCw.ToString("X4");
                EncoderTorqueSlopeCCWOrCW50 = SlopeCCw.ToString("X4");
                // sbyte formatted as X2 shows two's complement, e.g. -5 becomes "FB";
                // Convert.ToSByte("FB", 16) reads it back as -5.
                EncoderTorqueOffsetCCWOrCCW50 = OffsetCCw.ToString("X2");
                EncoderTorqueOffsetCWOrCCW100 = OffsetCw.ToString("X2");
                result |= CheckEncoderTorqueNormalization(SlopeCw, SlopeCCw, OffsetCCw, OffsetCw) ? 0 : 8;
            }

            // Each checksum is the XOR of its covered bytes, e.g. bytes 01 02 03 give 00; any
            // single changed byte alters it.
            byte checksum = 0;

            if (PositionMeasIsEncoder)
            {
                for (int i = 0; i < 8; ++i)
                {
                    checksum ^= data[i];
                }

                if (checksum != data[18])
                {
                    result |= 0x00000001;
                }
            }

            if (PositionMeasIsEncoder)
            {
                // The checksum over bytes 16 and 17 is their XOR; transfer writes 0x01 to both and
                // 0 to byte 19, which passes since 0x01 ^ 0x01 = 0.
                checksum = (byte)(data[16] ^ data[17]);

                if (checksum != data[19])
                {
                    result |= 0x00000002;
                }
            }

            if (TorqueMeasIsEncoder)
            {
                checksum = 0;

                // Torque checksum covers bytes 8..14, including byte 12 which is not otherwise
                // decoded.
                for (int i = 8; i < 15; ++i)
                {
                    checksum ^= data[i];
                }

                if (checksum != data[20])
                {
                    result |= 0x00000004;
                }
            }
            return result;
        }
        /// <summary>
        /// Reads the display and base-plate firmware strings if they have not been read
        /// successfully yet, extracts their build numbers and returns the build only when both
        /// match; a mismatch throws so the calling command aborts through its catch block.
        /// </summary>
        private async Task<int> GetActuatorFirmwareBuild(DataDefinition.Common.Logic.Imatic.Facade.ImaticDataDefinitionFacade facade)
        {
            if (facade.DisplayFirmware.Value.ReadWriteState != DataDefinition.Common.Logic.Base.Enums.ReadWriteState.Succeeded)
            {
                await facade.DisplayFirmware.ReadValueAsync();
            }

            if (facade.BasePlateFirmware.Value.ReadWriteState != DataDefinition.Common.Logic.Base.Enums.ReadWriteState.Succeeded)
            {
                await facade.BasePlateFirmware.ReadValueAsync();
            }

            string displayVersion = facade.DisplayFirmware.Value.Value;
            string baseplateVersion = facade.BasePlateFirmware.Value.Value;
            int displayVersionBuild = FirmwareUpdateRequisites.GetVersionBuildIntFromString(displayVersion);
            int baseplateVersionBuild = FirmwareUpdateRequisites.GetVersionBuildIntFromString(baseplateVersion);

            string msg = $"Firmware Versions display: {displayVersion} baseplate: {baseplateVersion} build: {displayVersionBuild}/{baseplateVersionBuild}";
            Log.Info("ReplaceEncoder - " + msg);

            if (displayVersionBuild == baseplateVersionBuild)
            {
                return displayVersionBuild;
            }

            throw new Exception("Firmware version mismatch - " + msg);
        }

        /// <summary>
        /// Reads all calibration data from the connected actuator. Polling is interrupted for the
        /// duration and resumed in finally, even on an early return or exception. The measurement
        /// sources are found first, since they decide which blocks are read and how the display
        /// fields are filled.
        /// </summary>
        private async Task ReadFromActuatorCommand()
        {
            ImaticActuator actuator = null;
            try
            {
                IsBusy = true;
                actuator = _actuatorViewModel.Actuator as ImaticActuator;

                if (actuator == null)
                {
                    throw new ArgumentException("Actuator type is not ImaticActuator");
                }

                var commManager = actuator.CommunicationManager;

                _cts = new CancellationTokenSource();
                actuator.InterruptPollingAsync();

                Log.Info("ReplaceEncoder - Read encoder data from actuator ******************");
                ResetDataset();

                // Builds below 22 do not have the source parameters, so both sources default to
                // the encoder and are only changed by the reads below.
                PositionMeasIsEncoder = TorqueMeasIsEncoder = true; // Default for older firmwares

                var actuatorFwBuildNumber = await GetActuatorFirmwareBuild(actuator.DataDefinitionFacade);

                if (actuatorFwBuildNumber >= 22)
                {
                    // Parameter 1/109 value 3 means the position is not encoder-based and 1/110
                    // value 2 means torque is not, as the assignments below show; byte.Parse
                    // throws on a non-numeric reply.
                    var sensorPosition = await commManager.ReadParameterAsync(1, 109, 0x00, CancellationToken.None);
                    var torqueMeas = await commManager.ReadParameterAsync(1, 110, 0x00, CancellationToken.None);

                    if (byte.Parse(sensorPosition) == 3)
                    {
                        PositionMeasIsEncoder = false;
                    }

                    if (byte.Parse(torqueMeas) == 2)
                    {
                        TorqueMeasIsEncoder = false;
                    }
                }

                string response = "";

                if ((PositionMeasIsEncoder || TorqueMeasIsEncoder))
                {
                    // Serial number (1/83), custom block (76/1) and encoder data array (76/2) are
                    // only read when at least one quantity comes from the encoder.
                    response = await commManager.ReadParameterAsync(1, 83, 0x00, CancellationToken.None);
                    EncoderSerialNumber = response;
                    _encoderCalibrationData.EncoderSerialnumber = EncoderSerialNumber;

                    response = await commManager.ReadParameterAsync(76, 1, 0x00, CancellationToken.None);
                    Log.Info("ReplaceEncoder - Read custom data from actuator " + response);

                    _encoderCalibrationData.EncoderNVData = response;
                    var encoderCustomData = HexStringToByteArray(response);

                    response = await commManager.ReadParameterAsync(76, 2, 0x00, CancellationToken.None);
                    Log.Info("ReplaceEncoder - Read encoder data from actuator " + response);

                    _encoderCalibrationData.EncoderDataArray = response;

                    if (PositionMeasIsEncoder)
                    {
                        var data = HexStringToByteArray(_encoderCalibrationData.EncoderDataArray);
                        UInt32 CurrentPosition = BitConverter.ToUInt32(data, 4);

                        // When bytes 21 and 22 of the custom block hold 0x53 and 0x44 the position
                        // is inverted within 20 bits, e.g. 0x12345 becomes 0xEDCBA. The same rule
                        // is repeated for file data and for transfer so all three agree.
                        if (encoderCustomData[21] == 0x53 && encoderCustomData[22] == 0x44)
                            CurrentPosition = (~CurrentPosition & 0x000FFFFF);

                        EncoderCurrentPosition = CurrentPosition.ToString("X8");
                        // Byte 2 of the encoder array gives the closing direction: 1 shows as CW,
                        // any other value as CCW.
                        EncoderClosingDirection = (data[2] == 1 ? "CW" : "CCW");
                    }

                    // First value of EncoderDataOk; the current/poti check below can only lower it
                    // when either source is the encoder.
                    EncoderDataOk = CheckCustomEncoderDataAndPopulate(encoderCustomData) == 0;
                }

                _journalService.AddInfo("Data array was read: " + _encoderCalibrationData.EncoderDataArray);
                _journalService.AddInfo("NV data was read: " + _encoderCalibrationData.EncoderNVData);

                // Only an empty reply aborts here; ResetDataset leaves the placeholder, which
                // counts as a serial number read.
                if ((PositionMeasIsEncoder || TorqueMeasIsEncoder) && string.IsNullOrEmpty(EncoderSerialNumber))
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_FailedToReadSerialnumber);
                    return;
                }

                _encoderCalibrationData.TorqueMeasIsEncoder = TorqueMeasIsEncoder;
                _encoderCalibrationData.PositionMeasIsEncoder = PositionMeasIsEncoder;

                ControlDataGroupVisible = TorqueMeasIsEncoder;
                CalibrationDataGroupVisible = true;

                // The current/poti block is read only when at least one quantity is not
                // encoder-based.
                if ((!PositionMeasIsEncoder || !TorqueMeasIsEncoder))
                {
                    response = await commManager.ReadParameterAsync(76, 4, 0x00, CancellationToken.None);
                    _journalService.AddInfo("Current/Poti data was read: " + response);
                    _encoderCalibrationData.EncoderCurrPotiData = response;

                    var CurrPotiData = HexStringToByteArray(response);
                    var TorqueMagicNumber = BitConverter.ToUInt32(CurrPotiData, 0);
                    var PotiMagicNumber = BitConverter.ToUInt32(CurrPotiData, 16);

                    // this check assures, we read the correct magic numbers
                    if (TorqueMagicNumber == TorqueEEPMagic && PotiMagicNumber == PotiEEPMagic || PositionMeasIsEncoder)
                    {
                        var currPotiOk = (CheckPotiDataAndPopulate(CurrPotiData) == 0);
                        // The current check runs only when torque uses motor current, and the
                        // encoder block result, if read above, must pass as well.
                        if (!TorqueMeasIsEncoder)
                        {
                            currPotiOk &= (CheckCurrentDataAndPopulate(CurrPotiData) == 0);
                        }

                        // With any encoder source the earlier encoder result must hold too; with
                        // neither from the encoder only this block decides.
                        EncoderDataOk = (PositionMeasIsEncoder || TorqueMeasIsEncoder) ? (EncoderDataOk && currPotiOk) : currPotiOk;
                    }
                    else
                    {
                        EncoderDataOk = false; // Due to invalid EEP magic number
                    }
                }

                if (TorqueMeasIsEncoder)
                {
                    // Control-unit torque parameters come back as decimal strings and are stored
                    // as hex, e.g. "300" becomes "012C"; parameters 50/51 are slopes CW/CCW, 53
                    // and 52 the CCW and CW offsets.
                    response = await commManager.ReadParameterAsync(5, 50, 0x00, CancellationToken.None);
                    var slopeCw = Convert.ToUInt16(response, 10);
                    _encoderCalibrationData.SlopeCW = response = slopeCw.ToString("X4");
                    ControlTorqueSlopeCW = response;

                    response = await commManager.ReadParameterAsync(5, 51, 0x00, CancellationToken.None);
                    ushort slopeCCW = Convert.ToUInt16(response, 10);
                    _encoderCalibrationData.SlopeCCW = response = slopeCCW.ToString("X4");
                    ControlTorqueSlopeCCW = response;

                    response = await commManager.ReadParameterAsync(5, 53, 0x00, CancellationToken.None);
                    sbyte offsetCCW = Convert.ToSByte(response, 10);
                    _encoderCalibrationData.OffsetCCW = response = offsetCCW.ToString("X2");
                    ControlTorqueOffsetCCW = response;

                    response = await commManager.ReadParameterAsync(5, 52, 0x00, CancellationToken.None);
                    sbyte offsetCw = Convert.ToSByte(response, 10);
                    _encoderCalibrationData.OffsetCW = response = offsetCw.ToString("X2");
                    ControlTorqueOffsetCW = response;

                    ControlDataOk = CheckEncoderTorqueNormalization(slopeCw, slopeCCW, offsetCCW, offsetCw);
                    Log.Info($"ReplaceEncoder - Read control unit data actuator {_encoderCalibrationData.SlopeCW} {_encoderCalibrationData.SlopeCW} {_encoderCalibrationData.OffsetCCW} {_encoderCalibrationData.OffsetCW} Result: {ControlDataOk}");
                }

                DatasetIsNoDefaultCalibration = true;
            }
            catch (Exception ex)
            {
                // Any exception, including firmware mismatch or parse errors, is shown in a
                // copyable dialog; the fields keep whatever was populated before the failure.
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
            }
            finally
            {
                if (actuator != null)
                {
                    actuator.ResumePollingAsync();
                }

                IsBusy = false;
            }
        }

        /// <summary>
        /// Saves the working dataset as XML after asking for a path. The suggested file name uses
        /// the configured naming scheme with the encoder serial, or the fixed word "Potentiometer"
        /// when no serial is known. Nothing is written unless EncoderDataOk holds.
        /// </summary>
        private void StoreToFileCommand()
        {
            try
            {
                ParameterFilenameScheme parameterFileScheme = GetParameterFileNameScheme(out string template, out string travelCommand);
                string path = "";

                if (!string.IsNullOrEmpty(EncoderSerialNumber) && !EncoderSerialNumber.Equals(UndefString))
                { 
                    path = ((ImaticDataDefinitionService)_actuatorViewModel.DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject().Value).GetParameterFileName(parameterFileScheme, template, travelCommand, EncoderSerialNumber);
                }
                else
                {
                    path = ((ImaticDataDefinitionService)_actuatorViewModel.DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject().Value).GetParameterFileName(parameterFileScheme, template, travelCommand, "Potentiometer");
                }

                if (!EncoderDataOk)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid);
                    return;
                }

                if (!SaveFileDialogEx.ShowDialog(ref path, CreateDialogSettings()))
                {
                    return;
                }

                // The hash is computed with the Hash field empty so it covers every other field;
                // ProcessExternalCalibrationData repeats exactly this to verify a file, so both
                // must keep the same order.
                _encoderCalibrationData.Hash = ""; // Clear before hash calculation
                // Calculate hash and fill in
                _encoderCalibrationData.Hash = BitConverter.ToString(HashHelper<EncoderCalibrationData>.GetObjectHash(_encoderCalibrationData)).Replace("-", "");
                 
                XmlFileSerializer.SerializeToFile(_encoderCalibrationData, path, null, false);

                MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_SaveSuccessfull);

                // Remembered so the open dialog starts at the last saved file; persisted with the
                // other settings on dispose.
                _settings.LastFileName = path;
            }
            catch (Exception ex)
            {
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
            }
        }

        /// <summary>
        /// Lets the user pick a built-in default calibration and loads it like a file, then
        /// preselects a torque-only transfer taken from the encoder values.
        /// </summary>
        private void ReadFromStandardCommand()
        {
            try
            {
                // Captures the segment between the last two dots, e.g. "Cal.Size40.xml" lists as
                // "Size40"; names without two dots are skipped.
                const string pattern = @"\.([^.]+)\.[^.]+$";

                var availableCalibrations = TorqueDefaultCalibrationManager.Instance.GetAvailableCalibrations();

                var listItems = new System.Collections.Generic.List<ListSelectionListItem>();

                availableCalibrations.ForEach(x =>
                {
                    var matches = System.Text.RegularExpressions.Regex.Match(x, pattern);

                    if (matches.Success && matches.Groups.Count >= 2)
                    {
                        listItems.Add(new ListSelectionListItem(x, matches.Groups[1].Value));
                    }
                });

                // Orders by the first number in the label, so "Size9" comes before "Size10"; equal
                // numbers fall back to comparing the full labels, and labels without a number
                // compare as smaller.
                listItems.Sort((a, b) =>
                {
                    if (a == null || b == null)
                    {
                        return -1;
                    }

                    const string leadingNumberPattern = @"^\D*(\d+)";

                    var matchA = System.Text.RegularExpressions.Regex.Match(a.Text, leadingNumberPattern);
                    var matchB = System.Text.RegularExpressions.Regex.Match(b.Text, leadingNumberPattern);

                    if (matchA.Groups.Count >= 2 && matchB.Groups.Count >= 2) {
                        if (int.TryParse(matchA.Groups[1].Value, out var valueA) &&
                            int.TryParse(matchB.Groups[1].Value, out var valueB))
                        {
                            if (valueA == valueB)
                            {
                                return a.Text.CompareTo(b.Text);
                            }

                            if (valueA < valueB)
                            {
                                return -1;
                            }

                            return 1;
                        }
                    }
                    return -1;
                });

                var dlg = ListSelectionDialog.Show(Application.Current.MainWindow, string.Empty,
                    SoftwareTextsPridatra.T_MaintenanceEncoder_SelectDefaultCalibration, listItems);

                // DialogResult is a nullable bool; only an explicit false or no selection cancels.
                if (dlg.DialogResult == false ||
                    dlg.SelectedListItem == null)
                {
                    return;
                }

                var stream = TorqueDefaultCalibrationManager.Instance.GetCalibrationFile(dlg.SelectedListItem.Key);
                var calibrationData = XmlFileSerializer.DeserializeStream<EncoderCalibrationData>(stream);
                ProcessExternalCalibrationData(calibrationData);
                // Default data has no control-unit values to compare, so the control group is
                // hidden and the torque source is set to the encoder.
                DatasetIsNoDefaultCalibration = false;
                ControlDataGroupVisible = false;
                FromEncoderChecked = TorqueCalibrationChecked = true;
                PositionCalibrationChecked = TorqueZeroCalibrationChecked = false;
            }
            catch (Exception ex)
            {
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
            }
        }
        /// <summary>
        /// Opens a user-saved calibration file, starting from the last stored path, and loads it
        /// through the same verification as default calibrations.
        /// </summary>
        private void ReadFromFileCommand()
        {
            try
            {
                string path = Settings.LastFileName;
                if (!OpenFileDialogEx.ShowDialog(ref path, CreateDialogSettings()))
                {
                    return;
                }

                var calibrationData = XmlFileSerializer.DeserializeFile<EncoderCalibrationData>(path);
                ProcessExternalCalibrationData(calibrationData);
                DatasetIsNoDefaultCalibration = true;
            }
            catch (Exception ex)
            {
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
            }
        }

        /// <summary>
        /// Verifies and loads an external dataset: version must be 1 and the stored hash must match
        /// a recomputed one, otherwise an error is shown and nothing changes. After ResetDataset
        /// the working dataset stays empty until the last line, so a failure in between leaves no
        /// data loaded.
        /// </summary>
        private void ProcessExternalCalibrationData(EncoderCalibrationData calibrationData)
        {
            if (calibrationData.FileVersion != 1)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_EncoderFileUnsupportedVersion);
                return;
            }

            string sentHash = calibrationData.Hash;
            // Clearing Hash mutates the passed object; this is needed because the hash was
            // computed over the object with an empty Hash, and the object becomes the working
            // dataset below.
            calibrationData.Hash = ""; // Clear before hash calculation
            // Calculate hash and fill in
            string hash = BitConverter.ToString(HashHelper<EncoderCalibrationData>.GetObjectHash(calibrationData)).Replace("-", "");

            if (!sentHash.Equals(hash))
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_EncoderFileInvalid);
                return;
            }

            ResetDataset();

            var customEncoderData  = HexStringToByteArray(calibrationData.EncoderNVData);
            var encoderData        = HexStringToByteArray(calibrationData.EncoderDataArray);
            var currentPotiData    = HexStringToByteArray(calibrationData.EncoderCurrPotiData);

            // Measurement flags come from the file, not the actuator; transfer later compares them
            // with the actuator's actual sources.
            TorqueMeasIsEncoder = calibrationData.TorqueMeasIsEncoder;
            PositionMeasIsEncoder = calibrationData.PositionMeasIsEncoder;

            ControlDataGroupVisible = TorqueMeasIsEncoder;
            CalibrationDataGroupVisible = true;
            if (PositionMeasIsEncoder)
            {
                UInt32 CurrentPosition = BitConverter.ToUInt32(encoderData, 4);
                if (customEncoderData[21] == 0x53 && customEncoderData[22] == 0x44)
                    CurrentPosition = (~CurrentPosition & 0x000FFFFF);

                EncoderCurrentPosition = CurrentPosition.ToString("X8");
                EncoderClosingDirection = (encoderData[2] == 1 ? "CW" : "CCW");
            }
            // Starts true and is ANDed with each block check that applies below.
            EncoderDataOk = true;

            if (TorqueMeasIsEncoder)
            {
                // File values are hex strings; parsing and reformatting normalizes them, e.g.
                // "12c" shows as "012C".
                var valueUint16 = Convert.ToUInt16(calibrationData.SlopeCW, 16);
                ControlTorqueSlopeCW = valueUint16.ToString("X4");
                valueUint16 = Convert.ToUInt16(calibrationData.SlopeCCW, 16);
                ControlTorqueSlopeCCW = valueUint16.ToString("X4");
                var valueInt8 = Convert.ToSByte(calibrationData.OffsetCCW, 16);
                ControlTorqueOffsetCCW = valueInt8.ToString("X2");
                valueInt8 = Convert.ToSByte(calibrationData.OffsetCW, 16);
                ControlTorqueOffsetCW = valueInt8.ToString("X2");
                ControlDataOk = CheckEncoderTorqueNormalization(Convert.ToUInt16(calibrationData.SlopeCW, 16), Convert.ToUInt16(calibrationData.SlopeCCW, 16), Convert.ToSByte(calibrationData.OffsetCCW, 16), Convert.ToSByte(calibrationData.OffsetCW, 16));
            }

            // Runs the poti check, which shows the limits when position is not encoder-based.
            if (!PositionMeasIsEncoder)
            {
                // populate poti data only
                EncoderDataOk &= (CheckPotiDataAndPopulate(currentPotiData) == 0);
            }

            if (!TorqueMeasIsEncoder)
            {
                // populate current data only
                EncoderDataOk &= (CheckCurrentDataAndPopulate(currentPotiData) == 0);
            }

            // The serial number is only taken from the file when an encoder block applies.
            if ((PositionMeasIsEncoder || TorqueMeasIsEncoder))
            {
                EncoderDataOk &= (CheckCustomEncoderDataAndPopulate(customEncoderData) == 0);
                EncoderSerialNumber = calibrationData.EncoderSerialnumber;
            }

            MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_LoadSuccessfull);
            _encoderCalibrationData = calibrationData;
        }

        /// <summary>
        /// Requires user level 3 or higher and operation mode off; if the mode is not off, the user
        /// may confirm switching to it, and a declined question or failed switch stops the
        /// transfer.
        /// </summary>
        private async Task<bool> CheckPrerequisites()
        {
            if (_actuatorViewModel.Actuator.Authorization.CurrentUserLevel.Level < 3)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_InsufficientUserLevel);
                return false;
            }

            if (_actuatorViewModel.Actuator.Faceplate.OperationMode.OperationModeSwitchDataObject.UiValue !=
                OperationModeOff)
            {
                if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow,
                        SoftwareTexts.T_ActionOnlyInOperationModeOff.Replace("$NEWLINE$", "\n"),
                        SoftwareTexts.T_Parametrization_WrongOperationMode, MessageBoxResult.No, MessageBoxImage.Stop,
                        MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return false;
                }

                if (!await _actuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(OperationModeOff))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the selected calibrations to the actuator. Live blocks are read, patched with the
        /// dataset's values and written back, so bytes not touched keep their actuator values.
        /// Sources are read fresh from the actuator, not taken from the view flags. Each write is
        /// followed by status polling, and failures are collected and reported in one dialog at the
        /// end.
        /// </summary>
        private async Task TransferToActuatorCommand()
        {
            ImaticActuator actuator = null;
            try
            {
                bool positionMeasureIsEncoder = true;
                bool torqueMeasureIsEncoder = true;
                actuator = _actuatorViewModel.Actuator as ImaticActuator;
                if (actuator == null)
                {
                    throw new ArgumentException("Actuator type is not ImaticActuator");
                }
                var commManager = actuator.CommunicationManager;

                if (!await CheckPrerequisites())
                {
                    return;
                }

                var actuatorFwBuildNumber = await GetActuatorFirmwareBuild(actuator.DataDefinitionFacade);

                if (actuatorFwBuildNumber >= 22)
                {
                    var sensorPosition = await commManager.ReadParameterAsync(1, 109, 0x00, CancellationToken.None);
                    var torqueMeas = await commManager.ReadParameterAsync(1, 110, 0x00, CancellationToken.None);

                    if (byte.Parse(sensorPosition) == 3)
                    {
                        positionMeasureIsEncoder = false;
                    }

                    if (byte.Parse(torqueMeas) == 2)
                    {
                        torqueMeasureIsEncoder = false;
                    }
                }

                // A dataset taken with a different measurement source must not be written for the
                // affected calibration; unchecked calibrations do not block.
                if ((_encoderCalibrationData.PositionMeasIsEncoder != positionMeasureIsEncoder && PositionCalibrationChecked)
                    || (_encoderCalibrationData.TorqueMeasIsEncoder != torqueMeasureIsEncoder && TorqueCalibrationChecked))
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_EncoderTypeMismatch);
                    return;
                }

                if (TorqueCalibrationChecked)
                {
                    // Encoder values (or current data when torque is current-based) must be valid;
                    // with the control unit as source, its values are checked instead.
                    if (FromEncoderChecked || !torqueMeasureIsEncoder)
                    {
                        if (!EncoderDataOk)
                        {
                            MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid + "\n" + SoftwareTextsPridatra.T_MaintenanceEncoder_FromEncoder);
                            return;
                        }
                    }

                    if (!FromEncoderChecked && !ControlDataOk && torqueMeasureIsEncoder)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid + "\n" + SoftwareTextsPridatra.T_MaintenanceEncoder_FromControlUnit);
                        return;
                    }
                }

                if (PositionCalibrationChecked && !EncoderDataOk)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid + "\n" + SoftwareTextsPridatra.T_MaintenanceEncoder_FromEncoder);
                    return;
                }

                if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, 
                        SoftwareTextsPridatra.T_MaintenanceEncoder_Warning.Replace("$NEWLINE$", "\n"),
                        SoftwareTextsPridatra.T_Ribbon_MaintenanceEncoder, 
                        MessageBoxResult.No, MessageBoxImage.Exclamation ,MessageBoxButton.YesNoCancel) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Busy and polling interruption start only after all dialogs, so the user can
                // still answer them while polling runs.
                IsBusy = true;
                string faultyOperations = "";

                _cts = new CancellationTokenSource();
                actuator.InterruptPollingAsync();

                Log.Info("ReplaceEncoder - Write encoder data to actuator ******************");

                // customOfflineData comes from the dataset; customOnlineData is the actuator's
                // live block, which is patched and written back.
                var customOfflineData = HexStringToByteArray(_encoderCalibrationData.EncoderNVData);
                var response = await commManager.ReadParameterAsync(76, 1, 0x00, CancellationToken.None);
                Log.Info("ReplaceEncoder - Read custom data from actuator " + response);

                var customOnlineData = HexStringToByteArray(response);

                if (torqueMeasureIsEncoder != _encoderCalibrationData.TorqueMeasIsEncoder && TorqueCalibrationChecked)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_EncoderTypeMismatch);
                    return;
                }
                else if (customOfflineData != null && customOfflineData.Length > 22 && (customOfflineData[21] != customOnlineData[21] || customOfflineData[22] != customOnlineData[22]))
                {
                    if (torqueMeasureIsEncoder != _encoderCalibrationData.TorqueMeasIsEncoder || PositionCalibrationChecked)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_EncoderTypeMismatch);
                        return;
                    }
                }

                byte[] currPotiDataActuator = null;
                byte[] currPotiDataOffline = null;

                if (!positionMeasureIsEncoder || !torqueMeasureIsEncoder)
                {
                    response = await commManager.ReadParameterAsync(76, 4, 0x00, CancellationToken.None);
                    _journalService.AddInfo("Current/Poti data was read: " + response);

                    currPotiDataActuator = HexStringToByteArray(response);
                    currPotiDataOffline = HexStringToByteArray(_encoderCalibrationData.EncoderCurrPotiData);

                    UInt32 TorqueMagicNumber = BitConverter.ToUInt32(currPotiDataActuator, 0);
                    UInt32 PotiMagicNumber = BitConverter.ToUInt32(currPotiDataActuator, 16);

                    // An invalid magic value in the actuator's block stops the transfer only when
                    // that part is not being replaced by this transfer.
                    if ((TorqueMagicNumber != TorqueEEPMagic && !TorqueCalibrationChecked) || (PotiMagicNumber != PotiEEPMagic && !PositionCalibrationChecked && !positionMeasureIsEncoder))
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid + "\n\nMagic Number in actuator");
                        return;
                    }
                }
                if (TorqueCalibrationChecked)
                {
                    if (torqueMeasureIsEncoder)
                    {
                        UInt16 slopeCW = 0;
                        UInt16 slopeCCW = 0;
                        sbyte offsetCCW = 0;
                        sbyte offsetCW = 0;

                        if (FromEncoderChecked)
                        {
                            // Slopes are assembled high byte first, e.g. bytes 0x01 0x2C give 300.
                            slopeCW = (UInt16)((customOfflineData[8] * 256) + customOfflineData[9]);
                            slopeCCW = (UInt16)((customOfflineData[10] * 256) + customOfflineData[11]);
                            offsetCCW = (sbyte)(customOfflineData[13]);
                            offsetCW = (sbyte)(customOfflineData[14]);
                        }
                        else
                        {
                            // Control-unit fields hold hex, e.g. "012C" is 300.
                            slopeCW = Convert.ToUInt16(ControlTorqueSlopeCW, 16);
                            slopeCCW = Convert.ToUInt16(ControlTorqueSlopeCCW, 16);
                            offsetCCW = Convert.ToSByte(ControlTorqueOffsetCCW, 16);
                            offsetCW = Convert.ToSByte(ControlTorqueOffsetCW, 16);
                        }

                        if (ToEncoderChecked)
                        {
                            // Writes slopes high byte first, e.g. 300 gives 0x01 then 0x2C,
                            // matching the decode in CheckCustomEncoderDataAndPopulate.
                            customOnlineData[8] = (byte)(slopeCW / 0x100);
                            customOnlineData[9] = (byte)(slopeCW % 0x100);

                            customOnlineData[10] = (byte)(slopeCCW / 0x100);
                            customOnlineData[11] = (byte)(slopeCCW % 0x100);

                            customOnlineData[13] = (byte)offsetCCW;
                            customOnlineData[14] = (byte)offsetCW;

                            byte checkSumCust = 0;

                            for (int i = 8; i < 15; ++i)
                            {
                                checkSumCust ^= customOnlineData[i];
                            }

                            // Checksum over bytes 8..14 is rewritten so the patched block passes
                            // the torque check; byte 23 has bits 2 and 3 cleared and byte 24 is
                            // set to its complement.
                            customOnlineData[20] = checkSumCust;
                            customOnlineData[23] &= 0xF3;
                            customOnlineData[24] = (byte)~customOnlineData[23];
                        }

                        if (ToControlUnitChecked)
                        {
                            // Values go to the control unit as decimal strings; note parameter 52
                            // takes the CW offset and 53 the CCW offset.
                            var isSuccess = await commManager.WriteParameterAsync(slopeCW.ToString(), 5,  50, 0x00, CancellationToken.None);
                            isSuccess &= await commManager.WriteParameterAsync(slopeCCW.ToString(), 5,  51, 0x00, CancellationToken.None);
                            isSuccess &= await commManager.WriteParameterAsync(offsetCW.ToString(), 5,  52, 0x00, CancellationToken.None);
                            isSuccess &= await commManager.WriteParameterAsync(offsetCCW.ToString(), 5,  53, 0x00, CancellationToken.None);

                            if (!isSuccess)
                            {
                                faultyOperations += "\n" + SoftwareTextsPridatra.T_MaintenanceEncoder_TorqueCalibration + "/" + SoftwareTextsPridatra.T_MaintenanceEncoder_ToControlUnit;
                            }
                        }
                    }
                    else
                    {
                        // Torque from motor current: the first 16 bytes (magic, currents, CRC) of
                        // the dataset's block replace the actuator's.
                        Array.Copy(currPotiDataOffline, 0, currPotiDataActuator, 0, 16);
                    }
                }

                if (PositionCalibrationChecked)
                {
                    if (positionMeasureIsEncoder)
                    {
                        response = await commManager.ReadParameterAsync(76, 2, 0x00, CancellationToken.None);

                        Log.Info("ReplaceEncoder - Read encoder data from actuator: " + response);

                        var onlineData = HexStringToByteArray(response);
                        var offlineData = HexStringToByteArray(_encoderCalibrationData.EncoderDataArray);

                        // A closing direction that differs between dataset and actuator stops the
                        // transfer, naming both directions in the message.
                        if (offlineData[2] != onlineData[2])
                        {
                            MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_ClosingDirectionMismatch.Replace("$DS$",offlineData[2] == 1 ? "CW" : "CCW").Replace("$AC$",onlineData[2] == 1 ? "CW" : "CCW"));
                            return;
                        }

                        UInt32 CurrentPosition = BitConverter.ToUInt32(onlineData, 4);
                        if (customOnlineData[21] == 0x53 && customOnlineData[22] == 0x44)
                            CurrentPosition = (~CurrentPosition & 0x000FFFFF);

                        // The dataset's positions are taken from the display strings, which hold
                        // eight hex digits.
                        UInt32 displayCurrentPosition = Convert.ToUInt32(EncoderCurrentPosition, 16);
                        UInt32 displayLimitCW = Convert.ToUInt32(EncoderLimitCW, 16);
                        UInt32 displayLimitCCW = Convert.ToUInt32(EncoderLimitCCW, 16);

                        // Converting travel to nonnegative UInt32
                        UInt32 displayTravel = (displayLimitCCW - displayLimitCW) & 0x000FFFFF;

                        if (displayTravel > 0xFE600)
                        {
                            MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_StrokeRangeExceeded);
                            return;
                        }

                        Log.Info($"ReplaceEncoder - Scaling limits based on cp={CurrentPosition:X6} dp={displayCurrentPosition:X6} fpcw={displayLimitCW:X6} fpcCw={displayLimitCCW:X6} st={displayTravel:X6}");
                        UInt32 newFinalPositionValueCw = 0;
                        UInt32 newFinalPositionValueCCw = 0;

                        // Direction is inverted when torque is not encoder-based, which swaps
                        // which end counts as closed or open below.
                        int actDir = offlineData[2]; // 1 == CW else CCW

                        if (!torqueMeasureIsEncoder)
                        {
                            actDir = (actDir == 1) ? 2 : 1;
                        }

                        // Keeps the dataset's offset between position and limits: current 0x05000,
                        // dataset position 0x04000 and CW limit 0x03000 give CW 0x04000, and with
                        // travel 0x20000 CCW 0x24000. If no anchor option is checked, both limits
                        // stay 0.
                        if (CurrentPositionChecked)
                        {
                            newFinalPositionValueCw = (CurrentPosition - displayCurrentPosition + displayLimitCW) & 0x000FFFFF;
                            newFinalPositionValueCCw = (newFinalPositionValueCw + displayTravel) & 0x000FFFFF;
                        }
                        else if ((FinalPositionCloseChecked && actDir == 1) || (FinalPositionOpenChecked && actDir != 1)) // CW == 1
                        {
                            newFinalPositionValueCw = CurrentPosition;
                            newFinalPositionValueCCw = (CurrentPosition + displayTravel) & 0x000FFFFF;
                        }
                        else if ((FinalPositionCloseChecked && actDir != 1) || (FinalPositionOpenChecked && actDir == 1))
                        {
                            newFinalPositionValueCw = (CurrentPosition - displayTravel) & 0x000FFFFF;
                            newFinalPositionValueCCw = CurrentPosition;
                        }

                        // Limits are written high byte first into bytes 0..7, matching the swapped
                        // reads in CheckCustomEncoderDataAndPopulate.
                        customOnlineData[0] = (byte)((newFinalPositionValueCw & 0xFF000000) >> 24);
                        customOnlineData[1] = (byte)((newFinalPositionValueCw & 0x00FF0000) >> 16);
                        customOnlineData[2] = (byte)((newFinalPositionValueCw & 0x0000FF00) >> 8);
                        customOnlineData[3] = (byte)((newFinalPositionValueCw & 0x000000FF));

                        customOnlineData[4] = (byte)((newFinalPositionValueCCw & 0xFF000000) >> 24);
                        customOnlineData[5] = (byte)((newFinalPositionValueCCw & 0x00FF0000) >> 16);
                        customOnlineData[6] = (byte)((newFinalPositionValueCCw & 0x0000FF00) >> 8);
                        customOnlineData[7] = (byte)((newFinalPositionValueCCw & 0x000000FF));

                        byte checkSumCust = 0;

                        for (int i = 0; i < 8; ++i)
                        {
                            checkSumCust ^= customOnlineData[i];
                        }

                        // XOR of bytes 0..7 goes into byte 18; bytes 16/17 set to 1 and byte 19 to
                        // 0 satisfy the second checksum; byte 23 has bits 0 and 1 cleared and byte
                        // 24 holds its complement.
                        customOnlineData[18] = checkSumCust;

                        customOnlineData[16] = customOnlineData[17] = 0x01;
                        customOnlineData[19] = 0;

                        customOnlineData[23] &= 0xFC;
                        customOnlineData[24] = (byte)~customOnlineData[23];
                    }
                    else
                    {
                        // Potentiometer position: bytes 16..31 (magic, limits, CRC) of the
                        // dataset's block replace the actuator's.
                        Array.Copy(currPotiDataOffline, 0x10, currPotiDataActuator, 0x10, 16);
                    }
                }

                // opResult carries over between the two write phases, so the final check sees the
                // last status read.
                byte opResult = 0x00;

                int pollingTimeout = 4;

                if (PositionCalibrationChecked || TorqueCalibrationChecked)
                {
                    if (positionMeasureIsEncoder || torqueMeasureIsEncoder)
                    {
                        await commManager.WriteParameterAsync(BitConverter.ToString(customOnlineData).Replace("-", ""), 76, 1, 0x00, CancellationToken.None);

                        // Polls status 76/3 up to four times, 500 ms apart; 0xA0 keeps polling and
                        // any other value stops it. A final status of 0x80 or higher is recorded
                        // as a failure.
                        while (pollingTimeout-- > 0)
                        {
                            await Task.Delay(500);
                            response = await commManager.ReadParameterAsync(76, 3, 0x00, CancellationToken.None);
                            opResult = Convert.ToByte(response, 10);

                            if (opResult != 0xA0)
                            {
                                break;
                            }
                        }

                        if (opResult >= 0x80)
                        {
                            faultyOperations += $"\n{SoftwareTextsPridatra.T_MaintenanceEncoder_TorqueCalibration}\n{SoftwareTextsPridatra.T_MaintenanceEncoder_PositionCalibration}\n{opResult}";
                        }
                    }
                }

                // The current/poti block write gets up to three polls.
                pollingTimeout = 3;

                if (PositionCalibrationChecked || TorqueCalibrationChecked)
                {
                    if (!positionMeasureIsEncoder || !torqueMeasureIsEncoder)
                    {
                        await commManager.WriteParameterAsync(BitConverter.ToString(currPotiDataActuator).Replace("-", ""), 76, 4, 0x00, CancellationToken.None);

                        while (pollingTimeout-- > 0)
                        {
                            await Task.Delay(500);
                            response = await commManager.ReadParameterAsync(76, 3, 0x00, CancellationToken.None);
                            opResult = Convert.ToByte(response, 10);

                            if (opResult != 0xA0)
                            {
                                break;
                            }
                        }

                        if (opResult >= 0x80)
                        {
                            faultyOperations += $"\n{SoftwareTextsPridatra.T_MaintenanceEncoder_TorqueCalibration}\n{SoftwareTextsPridatra.T_MaintenanceEncoder_PositionCalibration}\n{opResult}";
                        }
                    }
                }

                // Zero calibration: switch to learn mode, write 1 to parameter 5/38, then back to
                // mode off; all three must succeed.
                if (TorqueZeroCalibrationChecked && torqueMeasureIsEncoder)
                {
                    bool isSuccess = await _actuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(OperationModeLearn);
                    isSuccess &= await commManager.WriteParameterAsync("1", 5, 38, 0x00, CancellationToken.None);
                    isSuccess &= await _actuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(OperationModeOff);

                    if (!isSuccess) {
                        faultyOperations += "\n" + SoftwareTextsPridatra.T_MaintenanceEncoder_TorqueZeroCalibration;
                    }
                    Log.Info($"ReplaceEncoder - Zero calibration result: {isSuccess} ******************");
                }

                if (string.IsNullOrEmpty(faultyOperations) && opResult < 0x80)
                {
                    MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_OperationSucceeded);
                }
                else
                {
                    // The status code is appended only when the last polled status was 0x80 or
                    // higher.
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_ErrorOccured + faultyOperations + ((opResult >= 0x80) ? $"\nCode: {opResult}" : ""));
                }
            }
            catch (Exception ex)
            {
                // An exception mid-transfer leaves earlier writes in place; the finally block
                // still resumes polling and clears busy.
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
            }
            finally
            {
                if (actuator != null)
                {
                    actuator.ResumePollingAsync();
                }

                IsBusy = false;
            }
        }

        /// <summary>
        /// Edits one torque value in the working dataset. With encoder torque it changes the custom
        /// block's slopes/offsets as hex; with current torque it changes the four currents as
        /// decimals. After checksum or CRC recomputation, the edit is kept only if the block still
        /// passes its checks, otherwise the display is restored from the unchanged dataset.
        /// </summary>
        private void ChangeValueCommand(string valueName)
        {
            // Defaults suit decimal currents: 3 to 5 digits within 400..20000.
            string currentValue = UndefString;
            string limitLow = MD_CURRENT_LIMIT_LO.ToString();
            string limitHigh = MD_CURRENT_LIMIT_HI.ToString();
            string regexValidate = @"^\d{3,5}$";

            switch (valueName)
            {
                case "SlopeCW_CW100":
                    currentValue = EncoderTorqueSlopeCWOrCW100;
                    if (TorqueMeasIsEncoder)
                    {
                        limitLow = MD_SLOPE_LIMIT_LO.ToString("X4");
                        limitHigh = MD_SLOPE_LIMIT_HI.ToString("X4");
                        regexValidate = @"^[0-9a-fA-F]{4}$";
                    }
                    break;
                case "SlopeCCW_CW50":
                    currentValue = EncoderTorqueSlopeCCWOrCW50;
                    if (TorqueMeasIsEncoder)
                    {
                        limitLow = MD_SLOPE_LIMIT_LO.ToString("X4");
                        limitHigh = MD_SLOPE_LIMIT_HI.ToString("X4");
                        regexValidate = @"^[0-9a-fA-F]{4}$";
                    }
                    break;
                case "OffsetCCW_CCW50":
                    currentValue = EncoderTorqueOffsetCCWOrCCW50;
                    if (TorqueMeasIsEncoder)
                    {
                        // Offsets have sign rules: CCW ranges 00..40 (0..64) and CW C0..00
                        // (-64..0).
                        limitLow = "00";
                        limitHigh = MD_OFFSET_LIMIT_HI.ToString("X2");
                        regexValidate = @"^[0-9a-fA-F]{2}$";
                    }
                    break;
                case "OffsetCW_CCW100":
                    currentValue = EncoderTorqueOffsetCWOrCCW100;
                    if (TorqueMeasIsEncoder)
                    {
                        limitLow = MD_OFFSET_LIMIT_LO.ToString("X2");
                        limitHigh = "00";
                        regexValidate = @"^[0-9a-fA-F]{2}$";
                    }
                    break;
                // Names other than the four keys throw, which ReactiveUI reports as a command
                // error since there is no catch here.
                default:
                    throw new Exception("Internal error");
            }

            var dlg = TextInputMessageBox.Show(Application.Current.MainWindow, SoftwareTextsPridatra.T_Edit, SoftwareTextsPridatra.T_EnterValueWithRange.Replace("%MIN%", limitLow).Replace("%MAX%", limitHigh), currentValue, regexValidate);

            if (dlg.DialogResult == false)
            {
                return;
            }

            string input = dlg.Input;

            if (TorqueMeasIsEncoder)
            {
                // Works on a copy decoded from the dataset, so the dataset changes only after the
                // validation below.
                var currfileHex = HexStringToByteArray(_encoderCalibrationData.EncoderNVData);

                if (valueName.Equals("SlopeCW_CW100") || valueName.Equals("SlopeCCW_CW50"))
                {
                    ushort value = Convert.ToUInt16(input, 16);
                    // Dialog limits are inclusive, but the later normalization check uses strict
                    // bounds, so e.g. 00D2 (210) passes here and is then rolled back as invalid.
                    if (value < MD_SLOPE_LIMIT_LO || value > MD_SLOPE_LIMIT_HI)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_InvalidValueRange.Replace("%MIN%", MD_SLOPE_LIMIT_LO.ToString("X4")).Replace("%MAX%", MD_SLOPE_LIMIT_HI.ToString("X4")));
                        return;
                    }

                    var newValue = BitConverter.GetBytes(value);

                    if (valueName.Equals("SlopeCW_CW100"))
                    {
                        // BitConverter gives host-order bytes; index 1 (high byte) goes first to
                        // keep the block's high-byte-first layout, e.g. 0x012C stores 0x01, 0x2C.
                        currfileHex[8] = newValue[1];
                        currfileHex[9] = newValue[0];
                    }
                    else
                    {
                        currfileHex[10] = newValue[1];
                        currfileHex[11] = newValue[0];
                    }
                }
                else
                {
                    // Input is two's complement hex, e.g. "FB" parses to -5.
                    sbyte value = Convert.ToSByte(input, 16);
                    if (valueName.Equals("OffsetCCW_CCW50"))
                    {
                        if (value < 0 || value > MD_OFFSET_LIMIT_HI)
                        {
                            MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_InvalidValueRange.Replace("%MIN%", "00").Replace("%MAX%", MD_OFFSET_LIMIT_HI.ToString("X2")));
                            return;
                        }

                        currfileHex[13] = (byte)value;
                    }
                    if (valueName.Equals("OffsetCW_CCW100"))
                    {
                        if (value > 0 || value < MD_OFFSET_LIMIT_LO)
                        {
                            MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_InvalidValueRange.Replace("%MIN%", MD_OFFSET_LIMIT_LO.ToString("X2")).Replace("%MAX%", "00"));
                            return;
                        }

                        currfileHex[14] = (byte)value;
                    }
                }

                // The torque checksum over bytes 8..14 must be recomputed, or the check below
                // would reject every edit.
                byte checkSumCust = 0;

                for (int i = 8; i < 15; ++i)
                {
                    checkSumCust ^= currfileHex[i];
                }

                currfileHex[20] = checkSumCust;

                // On failure the display fields, already overwritten by the check, are repainted
                // from the unchanged dataset.
                if (CheckCustomEncoderDataAndPopulate(currfileHex) != 0)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid);
                    currfileHex = HexStringToByteArray(_encoderCalibrationData.EncoderNVData);
                    CheckCustomEncoderDataAndPopulate(currfileHex);
                    return;
                }

                _encoderCalibrationData.EncoderNVData = ByteArrayToHexString(currfileHex);
            }
            else
            {
                // The regex allows five digits, so e.g. 99999 exceeds UInt16 and Convert throws
                // OverflowException, which is not caught in this method.
                UInt16 value = Convert.ToUInt16(input);
                var currPotiHex = HexStringToByteArray(_encoderCalibrationData.EncoderCurrPotiData);

                if (value < MD_CURRENT_LIMIT_LO || value > MD_CURRENT_LIMIT_HI)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_InvalidValueRange.Replace("%MIN%", MD_CURRENT_LIMIT_LO.ToString()).Replace("%MAX%", MD_CURRENT_LIMIT_HI.ToString()));
                    return;
                }

                var newValue = BitConverter.GetBytes(value);

                if (valueName.Equals("SlopeCW_CW100"))
                {
                    // Currents are stored in host order at bytes 4..11, the same order
                    // CheckCurrentDataAndPopulate reads them.
                    currPotiHex[4] = newValue[0];
                    currPotiHex[5] = newValue[1];
                }
                else if (valueName.Equals("SlopeCCW_CW50"))
                {
                    currPotiHex[6] = newValue[0];
                    currPotiHex[7] = newValue[1];
                }
                else if (valueName.Equals("OffsetCCW_CCW50"))
                {
                    currPotiHex[8] = newValue[0];
                    currPotiHex[9] = newValue[1];
                }
                else if (valueName.Equals("OffsetCW_CCW100"))
                {
                    currPotiHex[10] = newValue[0];
                    currPotiHex[11] = newValue[1];
                }
                else
                {
                    return;
                }

                // CRC over bytes 0..13 is written in host order at 14..15, matching how
                // CheckCurrentDataAndPopulate compares it.
                var crc = BitConverter.GetBytes(CCITCrc16.CalculateCrc16(currPotiHex, 0, 14, 0));
                currPotiHex[14] = crc[0];
                currPotiHex[15] = crc[1];

                if (CheckCurrentDataAndPopulate(currPotiHex) != 0)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_MaintenanceEncoder_DataInvalid);
                    currPotiHex = HexStringToByteArray(_encoderCalibrationData.EncoderCurrPotiData);
                    CheckCurrentDataAndPopulate(currPotiHex);
                    return;
                }

                _encoderCalibrationData.EncoderCurrPotiData = ByteArrayToHexString(currPotiHex);

                // Overall validity is recomputed from both parts of the updated block.
                EncoderDataOk = CheckPotiDataAndPopulate(currPotiHex) == 0;
                EncoderDataOk &= CheckCurrentDataAndPopulate(currPotiHex) == 0;
            }
        }

        /// <summary>
        /// Read by the busy layer; set only by the two actuator commands, and cleared in their
        /// finally blocks.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool IsBusy { get; private set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string BusyMessage { get; set; }

        private ICommand _cancelButtonCommand;
        public ICommand CancelButtonCommand
        {
            get => _cancelButtonCommand;
            set
            {
                if (Equals(_cancelButtonCommand, value))
                    return;

                _cancelButtonCommand = value;
                this.RaisePropertyChanged(nameof(CancelButtonCommand));
            }
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ShowCancelButton { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string CancelButtonTitle { get; set; }

        /// <summary>
        /// Reads the parameter file naming settings: the scheme defaults to Serialnumber, the
        /// template is filled only for TemplateSerialnumber, and the travel text is "TravelComm"
        /// unless a commissioned travel setting exists, e.g. 1234 gives "00001234".
        /// </summary>
        public static ParameterFilenameScheme GetParameterFileNameScheme(out string template, out string travelComm)
        {
            var fileNameScheme = ParameterFilenameScheme.Serialnumber;

            if (SettingsManager.Instance.GetSetting(SettingType.DataPathScheme) is EnumUiSetting ypat)
            {
                if (ypat.Value.Tag is ParameterFilenameScheme scheme)
                {
                    fileNameScheme = scheme;
                }
            }

            template = string.Empty;

            if (fileNameScheme == ParameterFilenameScheme.TemplateSerialnumber)
            {
                if (SettingsManager.Instance.GetSetting(SettingType.ParameterFoldernameTemplate) is TextUiSetting templ)
                {
                    template = templ.Value;
                }
            }

            travelComm = "TravelComm";
            if (SettingsManager.Instance.GetSetting(SettingType.TravelCommissioned) is IntegerUiSetting travel)
            {
                travelComm = travel.Value.ToString("D8");
            }

            return fileNameScheme;
        }

        /// <summary>
        /// All bounds are strict except offsets at zero: CCW offset 0..63, CW offset -63..0 and
        /// both slopes 211..1699.
        /// </summary>
        private bool CheckEncoderTorqueNormalization(UInt16 slopeCW, UInt16 slopeCCW, sbyte offsetCCW, sbyte offsetCW)
        {
            return
                offsetCCW >= 0 && offsetCCW < MD_OFFSET_LIMIT_HI &&
                offsetCW <= 0 && offsetCW > MD_OFFSET_LIMIT_LO &&
                slopeCW > MD_SLOPE_LIMIT_LO && slopeCW < MD_SLOPE_LIMIT_HI &&
                slopeCCW > MD_SLOPE_LIMIT_LO && slopeCCW < MD_SLOPE_LIMIT_HI;
        }

        /// <summary>
        /// Both currents per direction must lie in 400..20000 inclusive, and the 100 value must
        /// exceed the 50 value, e.g. CW100 900 with CW50 600 passes while equal values fail.
        /// </summary>
        private bool CheckCurrentTorqueNormalization(UInt16 currentCW100, UInt16 currentCW50, UInt16 currentCCW50, UInt16 currentCCW100)
        {
            return
                (currentCW100 > currentCW50) &&
                (currentCW100 >= MD_CURRENT_LIMIT_LO && currentCW100 <= MD_CURRENT_LIMIT_HI) &&
                (currentCW50 >= MD_CURRENT_LIMIT_LO && currentCW50 <= MD_CURRENT_LIMIT_HI) &&
                (currentCCW100 > currentCCW50) &&
                (currentCCW100 >= MD_CURRENT_LIMIT_LO && currentCCW100 <= MD_CURRENT_LIMIT_HI) &&
                (currentCCW50 >= MD_CURRENT_LIMIT_LO && currentCCW50 <= MD_CURRENT_LIMIT_HI); 
        }
    }
}
