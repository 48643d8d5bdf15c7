/*
 * Edits a 32-bit drive command word both as one number and as separate controls: open, close and
 * setpoint flags in bits 31, 30 and 29, direction in bits 27 and 28, temporary activation in bit
 * 26, setpoint tenths in bits 12 to 23 and speed tenths in bits 0 to 11. Every write to Value is
 * normalized by CheckDrvCmd and then spread to the controls by UpdateValueRepresentations.
 * Changing a control calls SetValueFromUserInput, which rebuilds the word and assigns it to Value,
 * so the same path runs. The shared _processingGui flag keeps these two directions from triggering
 * each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd
{
    /// <summary>
    /// The bit lists used throughout treat list index i as bit i of the word, with index 31 the
    /// most significant bit; CheckDrvCmd, UpdateValueRepresentations and SetValueFromUserInput all
    /// rely on that layout.
    /// </summary>
    public class DrvCmdViewModel : BaseViewModel
    {
        private string _hexString;
        private string _hexMask;
        private uint? _value;
        private bool? _open;
        private bool? _close;
        private SetPointType _selectedSetPointType;
        private bool? _setPoint;
        private bool _stop;
        private bool _tempSetPointActivation;
        private DrvCmdDirection _selectedDrvCmdDirection;
        private decimal _setPointValue;
        private decimal _setPointMinimum;
        private decimal _setPointMaximum;
        private decimal _speedValue;
        private decimal _speedMinimum;
        private decimal _speedMaximum;
        private readonly List<DrvCmdDirection> _drvCmdDirections;
        private readonly List<SetPointType> _setPointTypes;
        /// <summary>
        /// Set while UpdateValueRepresentations or SetValueFromUserInput is writing properties.
        /// Either method returns at once if it is already set, so a property written during a
        /// refresh does not rebuild the word.
        /// </summary>
        private bool _processingGui;
        /// <summary>
        /// Largest speed in display units: the 12-bit speed field tops out at 4095 and holds
        /// tenths, so 4095 / 10 = 409.5.
        /// </summary>
        private const decimal MaxSpeed = 4095.0m / 10;

        public RelayCommand StopCommand { get; private set; }


        public DrvCmdViewModel()
        {
            // Optional 0x prefix followed by exactly eight hex digits, one per nibble of the
            // 32-bit word.
            HexMask = "(0x)?[A-Fa-f0-9]{8}";
            // Used by the HexString setter when an empty string is entered.
            DefaultValue = "0x00000000";
            _drvCmdDirections = new List<DrvCmdDirection>()
            {
                DrvCmdDirection.Auto,
                DrvCmdDirection.Clockwise,
                DrvCmdDirection.CounterClockWise,
            };
            _setPointTypes = new List<SetPointType>()
            {
                SetPointType.Percent,
                SetPointType.Degreee,
            };
            // These ranges match the Percent unit chosen below; UpdateSetPoint would set the same
            // maximum of 100.
            SetPointMinimum = 0;
            SetPointMaximum = 100;
            SpeedMinimum = 0;
            SpeedMaximum = MaxSpeed;
            SelectedSetPointType = SetPointType.Percent;
            StopCommand = new RelayCommand(StopImpl);

            // Value is still null here, so this puts every control into its empty state: Open,
            // Close and SetPoint become null, speed and setpoint 0, and direction Auto.
            UpdateValueRepresentations(Value);
        }

        public override int Digits { get; set; }

        /// <summary>
        /// Routes the text through the HexString setter, so it is normalized, parsed and shown in
        /// all controls just like typed input.
        /// </summary>
        public DrvCmdViewModel(string hexString) : this()
        {
            HexString = hexString;
        }

        /// <summary>
        /// Bound through StopCommand; clears the whole word, see the Stop branch of
        /// SetValueFromUserInput.
        /// </summary>
        private void StopImpl()
        {
            SetValueFromUserInput(UserInputType.Stop);
        }

        public string HexString
        {
            get { return _hexString; }
            set
            {
                if (value == _hexString)
                {
                    return;
                }

                if (value == null)
                {
                    _hexString = null;
                }
                else
                {
                    // An empty string becomes DefaultValue, the zero word, rather than null; only
                    // null clears Value.
                    if (string.IsNullOrEmpty(value))
                    {
                        value = DefaultValue;
                    }
                    // Upper-casing and then lowering the X gives one prefix form, e.g.
                    // "0Xc0000fff" becomes "0xC0000FFF"; a missing prefix is added after that.
                    value = value.ToUpper();
                    value = value.Replace('X','x');
                    if (!value.StartsWith("0x"))
                    {
                        value = "0x" + value;
                    }
                    _hexString = value;
                }

                // Parsing sets Value, which normalizes the word and writes HexString back in
                // canonical form: "c0000fff" is stored as "0xC0000FFF", normalized to 0x80000FFF,
                // and HexString ends up as "0x80000FFF".
                SetValueFromHexString(_hexString);
                RaisePropertyChanged();
            }
        }

        public string HexMask
        {
            get { return _hexMask; }
            private set
            {
                if (value == _hexMask)
                {
                    return;
                }
                _hexMask = value;
                RaisePropertyChanged();
            }
        }

        public uint? Value
        {
            get { return _value; }
            set
            {
                // The raw input is compared before CheckDrvCmd runs. This check is what ends the
                // chain HexString, SetValueFromHexString, Value when UpdateValueRepresentations
                // writes back the hex text for the value just stored.
                if (value == _value)
                {
                    return;
                }
                var oldValue = _value;

                if (value != null)
                {
                    // CheckDrvCmd applied to its own output returns it unchanged, so the validity
                    // check in UpdateValueRepresentations passes for every word stored here.
                    _value = CheckDrvCmd(value.Value);
                }
                else
                {
                    _value = null;
                }


                // The controls are refreshed from the stored word before listeners hear of the
                // change.
                UpdateValueRepresentations(_value);                   
                RaisePropertyChanged();
                // Old and new values travel as decimal strings; a null value gives an empty
                // string.
                InvokeValueChanged(new ValueChangedEventArgs(oldValue.ToString(), _value.ToString()));
            }
        }

        public override void UpdateFormattedValue()
        {
            if (!Value.HasValue)
            {
                FormattedValue = "INVALID";
                return;
            }

            // X8 pads to eight upper-case digits, e.g. 125 becomes "0x0000007D".
            FormattedValue = "0x" + Value.Value.ToString("X8");
        }

        public bool? Open
        {
            get { return _open; }
            set
            {
                if (value == _open)
                {
                    return;
                }
                _open = value;
                RaisePropertyChanged();

                // Rebuilds the word with the open bit taken from this flag; clearing it leaves no
                // operation bit, which CheckDrvCmd reduces to the zero word.
                SetValueFromUserInput(UserInputType.Open);
            }
        }

        public bool? Close
        {
            get { return _close; }
            set
            {
                if (value == _close)
                {
                    return;
                }
                _close = value;
                RaisePropertyChanged();

                // Same as Open, but for bit 30.
                SetValueFromUserInput(UserInputType.Close);
            }
        }

        public SetPointType SelectedSetPointType
        {
            get { return _selectedSetPointType; }
            set
            {
                if (value == _selectedSetPointType)
                {
                    return;
                }
                _selectedSetPointType = value;
                RaisePropertyChanged();

                // Changing the unit only moves SetPointMaximum; SetPointValue is not rescaled.
                UpdateSetPoint();
            }
        }

        private void UpdateSetPoint()
        {
            // Maximum in display units; the word stores tenths, which is where the 1000 and 3600
            // limits in CheckDrvCmd come from.
            switch (SelectedSetPointType)
            {
                case SetPointType.Percent:
                    SetPointMaximum = 100;
                    break;
                case SetPointType.Degreee:
                    SetPointMaximum = 360;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public bool? SetPoint
        {
            get { return _setPoint; }
            set
            {
                if (value == _setPoint)
                {
                    return;
                }
                _setPoint = value;
                RaisePropertyChanged();

                // Sets bit 29 from this flag, together with the direction, activation and setpoint
                // bits taken from the other controls.
                SetValueFromUserInput(UserInputType.SetPoint);
            }
        }

        public bool Stop
        {
            get { return _stop; }
            // Written only by UpdateValueRepresentations, and true exactly when the whole word is
            // zero.
            private set
            {
                if (value == _stop)
                {
                    return;
                }
                _stop = value;
                RaisePropertyChanged();
            }
        }

        public bool TempSetPointActivation
        {
            get { return _tempSetPointActivation; }
            set
            {
                if (value == _tempSetPointActivation)
                {
                    return;
                }
                _tempSetPointActivation = value;
                RaisePropertyChanged();

                SetValueFromUserInput(UserInputType.TempSetPointActivation);
            }
        }

        public DrvCmdDirection SelectedDrvCmdDirection
        {
            get { return _selectedDrvCmdDirection; }
            set
            {
                if (value == _selectedDrvCmdDirection)
                {
                    return;
                }
                _selectedDrvCmdDirection = value;
                RaisePropertyChanged();

                SetValueFromUserInput(UserInputType.Direction);
            }
        }

        public decimal SetPointValue
        {
            get { return _setPointValue; }
            set
            {
                if (value == _setPointValue)
                {
                    return;
                }
                _setPointValue = value;
                RaisePropertyChanged();

                // Multiplied by ten into the setpoint field. With Percent selected and SetPoint
                // on, 150 becomes 1500 tenths, and CheckDrvCmd then switches the unit to Degree
                // and keeps 1500, so the control shows 150 degrees.
                SetValueFromUserInput(UserInputType.SetPointValue);
            }
        }

        public decimal SetPointMinimum
        {
            get { return _setPointMinimum; }
            set
            {
                if (value == _setPointMinimum)
                {
                    return;
                }
                _setPointMinimum = value;
                RaisePropertyChanged();
            }
        }

        public decimal SetPointMaximum
        {
            get { return _setPointMaximum; }
            set
            {
                if (value == _setPointMaximum)
                {
                    return;
                }
                _setPointMaximum = value;
                RaisePropertyChanged();
            }
        }

        public decimal SpeedValue
        {
            get { return _speedValue; }
            set
            {
                if (value == _speedValue)
                {
                    return;
                }
                _speedValue = value;
                RaisePropertyChanged();

                // Rounded to tenths and capped at 4095 tenths by SpeedValueAsBitArray. It is kept
                // only while an operation bit is set; otherwise CheckDrvCmd zeroes the word and
                // the control snaps back to 0.
                SetValueFromUserInput(UserInputType.SpeedValue);
            }
        }

        public decimal SpeedMinimum
        {
            get { return _speedMinimum; }
            set
            {
                if (value == _speedMinimum)
                {
                    return;
                }
                _speedMinimum = value;
                RaisePropertyChanged();
            }
        }

        public decimal SpeedMaximum
        {
            get { return _speedMaximum; }
            set
            {
                if (value == _speedMaximum)
                {
                    return;
                }
                _speedMaximum = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Items for the direction selector in the order Auto, Clockwise, CounterClockWise; the
        /// same list instance is returned each time.
        /// </summary>
        public List<DrvCmdDirection> DrvCmdDirections
        {
            get { return _drvCmdDirections; }
        }

        public List<SetPointType> SetPointTypes
        {
            get { return _setPointTypes; }
        }

        /// <summary>
        /// Tells SetValueFromUserInput which control changed and therefore which bits to rebuild.
        /// </summary>
        private enum UserInputType
        {
            Stop,
            Open,
            Close,
            SetPoint,
            Direction,
            TempSetPointActivation,
            SetPointValue,
            SpeedValue
        }

        /// <summary>
        /// Check wether a DRVCMD is valid
        /// </summary>
        private bool IsValidDrvCmd(uint value)
        {
            // Valid means CheckDrvCmd would leave the word unchanged. Because CheckDrvCmd can
            // switch SelectedSetPointType to Degree, this check can change the displayed unit as a
            // side effect.
            return CheckDrvCmd(value) == value;
        }

        /// <summary>
        /// Check and fix the DRVCMD
        /// </summary>
        private uint CheckDrvCmd(uint value)
        {
            // Picks at most one operation in the priority order 31, 30, 29 and then trims the rest
            // of the word to what that operation uses. Example: 0xC0000FFF has both open and close
            // set, so close is dropped, bits 12 to 29 are cleared and speed 0xFFF stays, giving
            // 0x80000FFF.
            var valueAsBitArray = value.ToBooleanArray(32).ToList();

            // BIT 31 has precedence over all other bits

            // Check wether BIT 30 and 31 are set. BIT 31 has precedence over 30
            if (valueAsBitArray[31])
            {
                // Open
                valueAsBitArray[31] = true;
                valueAsBitArray[30] = false;
            }
            else if (valueAsBitArray[30])
            {
                // Close
                valueAsBitArray[31] = false;
                valueAsBitArray[30] = true;
            }
            // Check wether BIT 29 is set. BIT 24 and 25 are cleared
            else if (valueAsBitArray[29])
            {
                // Setpoint value
                valueAsBitArray[31] = false;
                valueAsBitArray[30] = false;
                valueAsBitArray[29] = true;
                // Bits 24 and 25 belong to no field that UpdateValueRepresentations reads.
                valueAsBitArray[24] = false;
                valueAsBitArray[25] = false;
            }
            else
            {
                // none of the three operations ar called, all bits must be false
                for (int i = 0; i < 32; i++)
                {
                    // With no operation bit the word collapses to zero, which
                    // UpdateValueRepresentations shows as Stop.
                    valueAsBitArray[i] = false;
                }

                //In all other DRVCMD bit configurations, bits 0 to 28 are ignored and “0” is assumed
                //. Note: This means that the speed value or setpoint is ignored.
            }

            // Only the remaining bits have to be checked
            if (valueAsBitArray[30] || valueAsBitArray[31])
            {
                // Either Open or Close was pressed, bits 12-29 are set to false and are ignored

                // BIT 29 is also set to false, no SetPoint operation is done
                valueAsBitArray[29] = false;
                // Open and close carry only speed, so the setpoint, temporary activation and
                // direction bits are dropped as well.
                for (int i = 12; i <= 29; i++)
                {
                    valueAsBitArray[i] = false;
                }
            }

            if (valueAsBitArray[29])
            {
                // Check Whether only one of the two bits are set
                if (valueAsBitArray[27] && valueAsBitArray[28])
                {
                    // Both directions at once are not kept; clearing both leaves Auto.
                    valueAsBitArray[27] = false;
                    valueAsBitArray[28] = false;
                }
                
                // Set the SetPointValue BIT 12-23
                // Check max ranges
                var setPointValue = valueAsBitArray.GetRange(12, 12).ToUInt32Value();

                // Check wether the setpointvalue exceeds the percent range and set it to degree range in visualization
                if (setPointValue > 1000)
                {
                    // A field above 1000 tenths cannot be a percentage, so the unit is switched,
                    // and this property write also sets SetPointMaximum to 360. Example: a field
                    // of 1500 (0x5DC) switches to Degree and is kept as 150.0 degrees.
                    SelectedSetPointType = SetPointType.Degreee;
                }

                // Clamp the setpoint value to the range of the selected unit
                switch (SelectedSetPointType)
                {
                    case SetPointType.Percent:
                        if (setPointValue > 1000)
                        {
                            setPointValue = 1000;
                        }
                        break;
                    case SetPointType.Degreee:
                        // Example: with Degree selected, a field of 4000 is clamped to 3600, i.e.
                        // 360.0. Under Percent the field is at most 1000 by this point.
                        if (setPointValue > 3600)
                        {
                            setPointValue = 3600;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
               
                // Extract single bits and copy them to the result bits (higher bits left)
                var setpointValueAsBits = setPointValue.ToBooleanArray(12);
                for (var i = 0; i < 12; i++)
                {
                    valueAsBitArray[i + 12] = setpointValueAsBits[i];
                }
            }
            else
            {
                // SetPoint is disabled, bits 12-28 are set to false
                for (var i = 12; i < 12 + 17; i++)
                {
                    // Covers bits 12 to 28; bit 29 is already clear on this path.
                    valueAsBitArray[i] = false;
                }
            }

            // The speed value in BIT 0-11 is only kept for Open, Close and SetPoint
            if (valueAsBitArray[29] || valueAsBitArray[30] || valueAsBitArray[31])
            {
                var speedValue = valueAsBitArray.GetRange(0, 12).ToUInt32Value();
            }
            else
            {
                // NOP no operation, everything is set to false
                for (var i = 0; i < 12; i++)
                {
                    // Speed alone is not a command, so it is zeroed along with everything else.
                    valueAsBitArray[i] = false;
                }
            }

            // convert last as to uint
            var resultDrvCmd = valueAsBitArray.ToUInt32Value();

            return resultDrvCmd;
        }

        /// <summary>
        /// Pushes a word out to every control. The guard flag is set first, so none of the property
        /// writes below calls SetValueFromUserInput and rebuilds the word halfway through.
        /// </summary>
        private void UpdateValueRepresentations(uint? value)
        {
            if (_processingGui)
            {
                return;
            }

            _processingGui = true;

            if (value == null)
            {
                // Null shows as an undefined state: the tri-state flags become null rather than
                // false.
                Open = null;
                Close = null;
                SetPoint = null;
                HexString = null;
                TempSetPointActivation = false;
                SpeedValue = 0;
                SetPointValue = 0;
                SelectedDrvCmdDirection = DrvCmdDirection.Auto;
                SelectedSetPointType = SetPointType.Percent;
            }
            else
            {
                // Only words that CheckDrvCmd would leave unchanged are displayed.
                if (!IsValidDrvCmd(value.Value))
                {
                    throw new InvalidOperationException("Invalid DrvCmd");
                }

                // Convert integer to BitArray
                var bitArray = value.Value.ToBooleanArray(32).ToList();
                Open = bitArray[31];
                Close = bitArray[30];
                SetPoint = bitArray[29];
                // Stop shows as active exactly when the whole word is zero, which is the result of
                // the Stop command or of any word without an operation bit.
                Stop = bitArray.All(x => !x);

                // Bit 27 and 28
                // Bit 27,28 zero Direction = Auto
                // Bit 27 one  Clockwise
                // Bit 28 one CounterColckwise
                // Bit 27,28 both one => interpreted as zero

                if (bitArray[27] == false && bitArray[28] == false)
                {
                    SelectedDrvCmdDirection = DrvCmdDirection.Auto;
                }
                else if (bitArray[27] && (bitArray[28] == false))
                {
                    SelectedDrvCmdDirection = DrvCmdDirection.Clockwise;
                }
                else if ((bitArray[27] == false) && bitArray[28])
                {
                    SelectedDrvCmdDirection = DrvCmdDirection.CounterClockWise;
                }
                else
                {
                    // The validity check above already rejects words with both bits set, since
                    // CheckDrvCmd would clear them.
                    throw new InvalidOperationException("Invalid Direction");
                }

                TempSetPointActivation = bitArray[26];

                // SetPoint is bit 12 to 23
                var setPoint = (decimal)(new BitArray(bitArray.GetRange(12, 12).ToArray())).ToInt32Value() / 10;
                
                // Check wether it's degree or percent format
                switch (SelectedSetPointType)
                {
                    case SetPointType.Percent:
                        if (setPoint > 100)
                        {
                            // The limits are the display ranges 100 and 360, i.e. the 1000 and
                            // 3600 tenths that CheckDrvCmd clamps to.
                            throw new InvalidOperationException("Invalid SetPointValue");
                        }
                        break;
                    case SetPointType.Degreee:
                        if (setPoint > 360)
                        {
                            throw new InvalidOperationException("Invalid SetPointValue");
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The field holds tenths, so bits 12 to 23 holding 455 (0x1C7) give 45.5.
                SetPointValue = setPoint;

                // SpeedValue is bit 0 to 11
                var speed = (decimal)(new BitArray(bitArray.GetRange(0, 12).ToArray())).ToInt32Value() / 10;
                // Bits 0 to 11 hold tenths, so 0x7D (125) shows as 12.5, and the largest field,
                // 4095, shows as 409.5, matching MaxSpeed.
                SpeedValue = speed;

                // Writing the canonical hex text goes through SetValueFromHexString back to Value,
                // where the equal value stops the chain.
                HexString = "0x" + value.Value.ToString("X8");
            }

            // Cleared only after all writes, so that none of them triggered a rebuild.
            _processingGui = false;
        }

        private void SetValueFromHexString(string hexString)
        {
            if (hexString == null)
            {
                Value = null;
                return;
            }

            // The prefix is removed before parsing in base 16; Convert.ToUInt32 throws for text
            // that is not hex or does not fit in 32 bits.
            if (hexString.StartsWith("0x"))
            {
                hexString = hexString.Substring(2);
            }

            Value = Convert.ToUInt32(hexString, 16);
        }

        private bool[] SpeedValueAsBitArray(uint speed)
        {
            // Caps the speed at 4095, the largest number 12 bits can hold, so it cannot spill into
            // the setpoint bits.
            if (speed > 4095)
            {
                speed = 4095;
            }
    
            return speed.ToBooleanArray(12).ToList().ToArray();
        }



        /// <summary>
        /// Builds a new word from the control values and assigns it to Value; which bits come from
        /// which controls depends on the control that changed.
        /// </summary>
        private void SetValueFromUserInput(UserInputType inputType)
        {
            if (_processingGui)
            {
                return;
            }

            _processingGui = true;

            // Starts from all zeros, so any bit not written by the chosen branch is zero.
            bool[] resultBitArray = new bool[32];

            // Speed in tenths; Convert.ToUInt32 rounds to the nearest whole number, ties to even,
            // so 12.5 becomes 125.
            var speedBitArray = SpeedValueAsBitArray(Convert.ToUInt32(SpeedValue * 10));

            // Setting the speed bit pattern
            for (int i = 0; i < 12; i++)
            {
                resultBitArray[i] = speedBitArray[i];
            }

            switch (inputType)
            {
                case UserInputType.Open:
                    // Reads the flag just written by the Open setter; the other operation bits are
                    // cleared so that open is the only operation.
                    resultBitArray[31] = Open.Value;
                    resultBitArray[30] = false;
                    resultBitArray[29] = false;
                    break;
                case UserInputType.Close:
                    resultBitArray[31] = false;
                    resultBitArray[30] = Close.Value;
                    resultBitArray[29] = false;
                    break;
                // All four controls belong to the setpoint operation, so the whole setpoint part
                // is rebuilt from the current values.
                case UserInputType.SetPoint:
                case UserInputType.Direction:
                case UserInputType.TempSetPointActivation:
                case UserInputType.SetPointValue:
                {
                    resultBitArray[31] = false;
                    resultBitArray[30] = false;

                    // A null flag counts as off. With bit 29 off, CheckDrvCmd discards the
                    // direction, activation and setpoint bits written below.
                    resultBitArray[29] = SetPoint == true;

                    switch (SelectedDrvCmdDirection)
                    {
                        case DrvCmdDirection.Clockwise:
                            resultBitArray[27] = true;
                            // Each direction sets its own bit and then shares the Auto branch,
                            // which writes the activation and setpoint bits.
                            goto case DrvCmdDirection.Auto;
                        case DrvCmdDirection.CounterClockWise:
                            resultBitArray[28] = true;
                            goto case DrvCmdDirection.Auto;
                        case DrvCmdDirection.Auto:

                            if (TempSetPointActivation)
                            {
                                resultBitArray[26] = true;
                            }

                            // Setpoint in tenths, so 45.5 becomes 455. The range check admits
                            // anything that fits in 12 bits, and CheckDrvCmd later clamps the
                            // value to the unit's range.
                            var setPointValue = Convert.ToInt32(SetPointValue * 10);
                            if (setPointValue < 0 || setPointValue > 4095)
                            {
                                throw new InvalidOperationException("SetPoint value must be between 0 and 4095");
                            }

                            // A BitArray built from an int array puts bit 0 of the number at index
                            // 0, so its first 12 entries go into bits 12 to 23. Example: SetPoint
                            // on, Clockwise, 45.5 and speed 0 give 0x281C7000.
                            BitArray setPointBitArray = new BitArray(new []{ setPointValue});
                            for (int i = 0; i < 12; i++)
                            {
                                resultBitArray[i + 12] = setPointBitArray[i];
                            }

                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                }
                // On this path only the active operation bit and the speed bits are written.
                case UserInputType.SpeedValue:
                    // Open, Close and SetPoint are null only after a null Value; a null flag
                    // counts as not set.
                    if (Open == true)
                    {
                        resultBitArray[31] = true;
                        resultBitArray[30] = false;
                        resultBitArray[29] = false;
                    }
                    else if (Close == true)
                    {
                        resultBitArray[31] = false;
                        resultBitArray[30] = true;
                        resultBitArray[29] = false;
                    }
                    else if (SetPoint == true)
                    {
                        resultBitArray[31] = false;
                        resultBitArray[30] = false;
                        resultBitArray[29] = true;
                    }

                    break;
                case UserInputType.Stop:
                    for (int i = 0; i < resultBitArray.Length; i++)
                    {
                        resultBitArray[i] = false;
                    }
                    // Resets the unit as well, so a later setpoint starts in percent.
                    SelectedSetPointType = SetPointType.Percent;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(inputType));
            }

            // Converts the 32 flags back to a number, with index i as bit i.
            var value = resultBitArray.ToUInt32Value();

            // The flag is cleared before the assignment because the Value setter runs
            // UpdateValueRepresentations, which would otherwise be skipped; that refresh shows the
            // normalized word in every control.
            _processingGui = false;
            Value = value;
        }

        public sealed override string DefaultValue { get; set; }

        internal override string ValueToRawValueString()
        {
            // Decimal text, not hex; a null Value gives an empty string.
            return Value.ToString();
        }

        public override void ParseFromRawValue(string value)
        {
            // Expects decimal digits and uint.Parse throws on anything else; the parsed word goes
            // through Value and is normalized there.
            Value = uint.Parse(value);
        }

        public override bool TryParseFromRawValue(string value)
        {
            uint? dummy;
            return TryParseFromRawValue(value, out dummy);
        }

        public bool TryParseFromRawValue(string value, out uint? result)
        {
            // Accepts only decimal text; result stays null on failure, and nothing is assigned to
            // Value.
            result = null;
            uint intValue;
            if (uint.TryParse(value, out intValue))
            {
                result = intValue;
                return true;
            }

            return false;
        }

        public override void ResetToUndefined()
        {
            // Setting null resets all controls to their undefined state through
            // UpdateValueRepresentations.
            Value = null;
        }

        public override bool HasValidValue
        {
            get
            {
                if (Value == null)
                {
                    return false;
                }

                // Uses the same CheckDrvCmd round-trip test as the display, including its possible
                // switch of the unit.
                return IsValidDrvCmd(Value.Value);
            }
        }

        public override string ToFormattedValue(string rawValue)
        {
            uint? value;
            if (TryParseFromRawValue(rawValue, out value))
            {
                if (value != null)
                {
                    // Formats the raw decimal text as hex without normalizing it, e.g. "125" gives
                    // "0x0000007D"; text that does not parse gives "INVALID".
                    return "0x" + value.Value.ToString("X8");
                }
            }
            return "INVALID";
        }
    }
    }
