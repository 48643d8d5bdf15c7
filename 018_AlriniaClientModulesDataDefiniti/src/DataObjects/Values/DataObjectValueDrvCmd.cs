/*
 * Wraps a 32-bit drive command word, shown through the base as a hex string, and exposes its bit
 * fields as bindable properties: open, close and target flags in bits 31 to 29, a two-bit
 * direction in bits 27 and 28, a positioner flag, two reserved bits, a 12-bit target position in
 * bits 12 to 23 and a 12-bit revolution count in bits 0 to 11. UpdateBitsImpl decodes the parsed
 * word into those properties. Each property setter goes the other way and rebuilds the word
 * through UpdateUiValueAsHexStringFromBits, unless UpdateingBits is set. Each numeric field has a
 * decimal view in whole units and a raw view in tenths, and their setters keep the two in step.
 * Validate checks a raw word against the command rules, and GetValidationErrorTextImpl turns each
 * resulting error into localized text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    /// <summary>
    /// Implementation for drive command values
    /// </summary>
    public class DataObjectValueDrvCmd : DataObjectValueHexString
    {
        /// <summary>
        /// Ceiling for the raw target position, in tenths, so the decimal TargetPosition tops out
        /// at 360.0; the validator rejects larger values and decoding clamps to it.
        /// </summary>
        private const int TargetPositionMaxValue = 3_600;
        /// <summary>
        /// Largest value that fits in 12 bits (0xFFF), so the decimal NumberOfRevolutions tops out
        /// at 409.5.
        /// </summary>
        private const int NumberOfRevolutionsMaxValue = 4_095;

        private bool? _open; //Bit 31 Allowed values: 0-1
        private bool? _close; //Bit 30 Allowed values: 0-1

        private bool? _target; //Bit 29 Allowed values: 0-1

        private DrvCmdDirection? _direction; //Bits 27-28 Allowed values: {00 : Auto, 01: ClockWise, 10: CounterClockWise, 11: INVALID}
        private bool? _temporaryPositionerActivation; //Bit 26 Allowed values: 0-1
        private bool? _reserveBit25;
        private bool? _reserveBit24;

        /// <summary>
        /// Decimal view of the target position in whole units; _targetPositionRaw holds the same
        /// value in tenths, as packed into the word.
        /// </summary>
        private decimal? _targetPosition; // bit 23-12 (ushort)
        private ushort? _targetPositionRaw;
        /// <summary>
        /// Decimal view of the revolution count; _numberOfRevolutionsRaw holds it in tenths, as
        /// packed into bits 0 to 11.
        /// </summary>
        private decimal? _numberOfRevolutions; // bit 11-0 (ushort)
        private ushort? _numberOfRevolutionsRaw;

        /// <summary>
        /// Every member of DrvCmdDirection, filled once in the constructor, to be offered as
        /// choices for Direction.
        /// </summary>
        public List<DrvCmdDirection> Directions { get; }

        /// <summary>
        /// Open Bit
        /// </summary>
        public bool? Open
        {
            get => _open;
            set
            {
                // Re-encodes the word only when the value really changed and no decode is running,
                // so assignments made by UpdateBitsImpl do not write back a half-updated word.
                if (RaiseAndSetIfChanged(ref _open, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Close Bit
        /// </summary>
        public bool? Close
        {
            get => _close;
            set
            {
                if (RaiseAndSetIfChanged(ref _close, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Target Bit
        /// </summary>
        public bool? Target
        {
            get => _target;
            set
            {
                if (RaiseAndSetIfChanged(ref _target, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Direction Bits
        /// </summary>
        public DrvCmdDirection? Direction
        {
            get => _direction;
            set
            {
                if (RaiseAndSetIfChanged(ref _direction, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Temporary Positioner Activation Bit. When this Bit is set, the temporary positioner activation during execution is signaled
        /// </summary>
        public bool? TemporaryPositionerActivation
        {
            get => _temporaryPositionerActivation;
            set
            {
                if (RaiseAndSetIfChanged(ref _temporaryPositionerActivation, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Targeted position (for incremental value, only for the Set Position command type)
        /// </summary>
        public decimal? TargetPosition
        {
            get => _targetPosition;
            set
            {
                // An unchanged value returns here, which is what ends the round trip between this
                // setter and TargetPositionRaw.
                if (!RaiseAndSetIfChanged(ref _targetPosition, value))
                    return;

                // Stores the value as tenths; Convert.ToUInt16 rounds, so 12.34 becomes raw 123,
                // and the raw setter then sets this property back to 12.3. Values that do not fit
                // a ushort after scaling make Convert throw.
                if (_targetPosition == null)
                    TargetPositionRaw = null;
                else
                    TargetPositionRaw = Convert.ToUInt16(_targetPosition.Value * 10);
            }
        }

        /// <summary>
        /// Targeted position. This field is significant only for the Set_position command types.
        /// (for incremental value, only for the Set Position command type)
        /// </summary>
        public ushort? TargetPositionRaw
        {
            get => _targetPositionRaw;
            set
            {
                if (!RaiseAndSetIfChanged(ref _targetPositionRaw, value))
                    return;

                // Derives the decimal view as raw / 10, e.g. 123 gives 12.3. Re-entering the
                // TargetPosition setter stops there, because scaling 12.3 back gives the unchanged
                // 123.
                if (_targetPositionRaw == null)
                    TargetPosition = null;
                else
                    TargetPosition = (decimal) _targetPositionRaw.Value / 10;

                // Only the raw setter re-encodes, so setting either view rebuilds the word once,
                // after both views agree.
                if (!UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Targeted number of revolutions (for incremental value, only for the Set Position command type)
        /// </summary>
        public decimal? NumberOfRevolutions
        {
            get => _numberOfRevolutions;
            set
            {
                if (!RaiseAndSetIfChanged(ref _numberOfRevolutions, value))
                    return;

                // Same tenths scaling as TargetPosition: 12.5 revolutions becomes raw 125.
                if (_numberOfRevolutions == null)
                    NumberOfRevolutionsRaw = null;
                else
                    NumberOfRevolutionsRaw = Convert.ToUInt16(_numberOfRevolutions.Value * 10);
            }
        }

        /// <summary>
        /// Targeted number of revolutions. This field is significant only for the Set_position command
        /// </summary>
        public ushort? NumberOfRevolutionsRaw
        {
            get => _numberOfRevolutionsRaw;
            set
            {
                if (!RaiseAndSetIfChanged(ref _numberOfRevolutionsRaw, value))
                    return;

                // Derives the decimal view from the raw tenths, e.g. 4095 gives 409.5.
                if (_numberOfRevolutionsRaw == null)
                    NumberOfRevolutions = null;
                else
                    NumberOfRevolutions = (decimal) _numberOfRevolutionsRaw.Value / 10;

                // As with the target position, the word is rebuilt only from the raw setter.
                if (!UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// Reserve Bits. From 24 to 25 included
        /// </summary>
        public bool? ReserveBit24
        {
            get => _reserveBit24;
            set
            {
                if (RaiseAndSetIfChanged(ref _reserveBit24, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        public bool? ReserveBit25
        {
            get => _reserveBit25;
            set
            {
                if (RaiseAndSetIfChanged(ref _reserveBit25, value) && !UpdateingBits)
                    UpdateUiValueAsHexStringFromBits();
            }
        }

        /// <summary>
        /// The converter and default value go to the base class; this class adds only the direction
        /// list.
        /// </summary>
        public DataObjectValueDrvCmd(string id, IDataObjectValueConverter<uint?> dataObjectValueConverter,
            uint? valueDefault = null)
            : base(id, dataObjectValueConverter, valueDefault)
        {
            Directions = Enum.GetValues(typeof(DrvCmdDirection)).Cast<DrvCmdDirection>().ToList();
        }

        /// <summary>
        /// Parses the hex string into a uint? and hands it to the overload that reports the error
        /// as text, so callers can check user input without setting it.
        /// </summary>
        public bool Validate(string valueAsHexString, out string errorText)
        {
            var uintValue = HexStringConverter.ConvertToValue(valueAsHexString);

            bool valid = Validate(uintValue, out string text);
            errorText = text;
            return valid;
        }

        /// <summary>
        /// The base check runs first and supplies the error when the word then passes; on success
        /// the Target branch leaves that error as the base set it.
        /// </summary>
        protected override bool Validate(uint? value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
                return false;

            /*
            -All of the Bits = 0 is valid
            -Bits 25-24 reserved Should be equal to 0
            -Bits 31-29 Drive command Should be orthogonal
            - M1(If Open Cmd is 1, then Set Point Position and Number of turns are unused set to 0)
            -Bits 27-28 that can never be equal to 11 (3)
            */

            bool[] boolArray = value.Value.ToBooleanArray();

            bool valid;

            // A word of all zeros means no command and is accepted before any field rules apply.
            if (boolArray.All(x => x == false))
            {
                valid = true;
                return valid;
            }

            // Bits 0 to 11 hold the revolution count and bits 12 to 23 the target position, each
            // read as an unsigned 12-bit number.
            bool[] boolArrayNumberOfRevolutions = boolArray.Take(12).ToArray();
            bool[] boolArrayTargetPosition = boolArray.Skip(12).Take(12).ToArray();

            int numberOfRevolutions = BitArrayToInt32Value(new BitArray(boolArrayNumberOfRevolutions));
            int targetPosition = BitArrayToInt32Value(new BitArray(boolArrayTargetPosition));

            // Reserved bits 24 and 25 must be clear for any command.
            if (boolArray[24] || boolArray[25])
            {
                error = ValidationError.DrvCmdReservedBitsSet;
                return false;
            }

            // Open: Close and Target must be clear, then the open and close rules apply.
            if (boolArray[31])
            {
                if (boolArray[30])
                {
                    error = ValidationError.DrvCmdDriveCommandBitsSetNotExclusive;
                    return false;
                }

                if (boolArray[29])
                {
                    error = ValidationError.DrvCmdDriveCommandBitsSetNotExclusive;
                    return false;
                }

                return IsOpenCloseCmdValid(boolArray, targetPosition, numberOfRevolutions, out error);
            }

            // Close: reached only with bit 31 clear; Target must also be clear, then the same open
            // and close rules apply.
            if (boolArray[30])
            {
                if (boolArray[31])
                {
                    error = ValidationError.DrvCmdDriveCommandBitsSetNotExclusive;
                    return false;
                }

                if (boolArray[29])
                {
                    error = ValidationError.DrvCmdDriveCommandBitsSetNotExclusive;
                    return false;
                }

                return IsOpenCloseCmdValid(boolArray, targetPosition, numberOfRevolutions, out error);
            }

            // Target command: the direction must not be 11, and the target position must not
            // exceed 3600. For example 0x20E10000 carries position 0xE10 = 3600 and passes, while
            // 0x20E11000 carries 3601 and fails.
            if (boolArray[29])
            {
                if (boolArray[31])
                {
                    error = ValidationError.DrvCmdDriveCommandBitsSetNotExclusive;
                    return false;
                }

                if (boolArray[30])
                {
                    error = ValidationError.DrvCmdDriveCommandBitsSetNotExclusive;
                    return false;
                }

                if (boolArray[27] && boolArray[28])
                {
                    error = ValidationError.DrvCmdBothDirectionBitsTrue;
                    return false;
                }

                if (targetPosition > TargetPositionMaxValue)
                {
                    error = ValidationError.DrvCmdTargetPositionGreaterThanMaxValue;
                    return false;
                }

                if (numberOfRevolutions > NumberOfRevolutionsMaxValue)
                {
                    error = ValidationError.DrvCmdNumberOfRevolutionsGreaterThanMaxValue;
                    return false;
                }

                return true;
            }
            // Non-zero word with none of bits 29 to 31 set, e.g. 0x00000005 with only a revolution
            // count.
            error = ValidationError.DrvCmdUnknownError;
            return false;
        }

        /// <summary>
        /// The new instance gets only the ID, converter and default; the current field values are
        /// not passed to it.
        /// </summary>
        protected override DataObjectValue<uint?> CloneWithInitialPropertiesImpl()
            => new DataObjectValueDrvCmd(ID, DataObjectValueConverter, ValueDefault);

        /// <summary>
        /// Maps each drive command error to its localized text; any error not listed here throws
        /// NotImplementedException.
        /// </summary>
        protected override string GetValidationErrorTextImpl(uint? value, ValidationError validationError)
        {
            switch (validationError)
            {
                case ValidationError.DrvCmdReservedBitsSet:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdReservedBitsSet;
                case ValidationError.DrvCmdDriveCommandBitsSetNotExclusive:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdDriveCommandBitsSetNotExclusive;
                case ValidationError.DrvCmdBothDirectionBitsTrue:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdBothDirectionBitsTrue;
                case ValidationError.DrvCmdTargetPositionGreaterThanMaxValue:
                    // The $MAXVALUE$ placeholder is filled with the limit formatted for the
                    // current UI culture.
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdTargetPositionGreaterThanMaxValue.Replace("$MAXVALUE$",
                        TargetPositionMaxValue.ToString(CultureInfo.CurrentUICulture));
                case ValidationError.DrvCmdNumberOfRevolutionsGreaterThanMaxValue:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdNumberOfRevolutionsGreaterThanMaxValue.Replace("$MAXVALUE$",
                        NumberOfRevolutionsMaxValue.ToString(CultureInfo.CurrentUICulture));
                case ValidationError.DrvCmdUnknownError:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdUnknownError;
                case ValidationError.DrvCmdBit28SetWhileOpenOrClose:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdBit28SetWhileOpenOrClose;
                case ValidationError.DrvCmdBit27SetWhileOpenOrClose:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdBit27SetWhileOpenOrClose;
                case ValidationError.DrvCmdBit26SetWhileOpenOrClose:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdBit26SetWhileOpenOrClose;
                case ValidationError.DrvCmdSetPositionSetWhileOpenOrClose:
                    return SoftwareTexts.T_DataObjectsLocalizer_DrvCmdSetPositionSetWhileOpenOrClose;
                default:
                    throw new NotImplementedException($"{validationError} not implemented");
            }
        }

        /// <summary>
        /// Splits the current hex string into the properties; each setter re-encodes only when
        /// UpdateingBits is false.
        /// </summary>
        protected override void UpdateBitsImpl()
        {
            // No hex string clears every field, which leaves the decimal views null as well
            // through the raw setters.
            if (UiValueAsHexString == null)
            {
                Open = null;
                Close = null;
                Target = null;
                Direction = null;
                TemporaryPositionerActivation = null;
                ReserveBit24 = null;
                ReserveBit25 = null;
                TargetPositionRaw = null;
                NumberOfRevolutionsRaw = null;
                return;
            }

            var v = HexStringConverter.ConvertToValue(UiValueAsHexString);
            // An unparsable string marks the value invalid and leaves every field as it was.
            if (v == null)
            {
                IsValid = false;
                return;
            }

            List<bool?> boolList = GetBoolArrayFromValue(v);

            bool[] bits32 = v.Value.ToBooleanArray();
            Open = bits32[31];
            Close = bits32[30];
            Target = bits32[29];

            // Direction 00 is Auto, bit 27 alone is ClockWise and bit 28 alone is
            // CounterClockWise; 11 has no member and decodes to null.
            if (!bits32[27] && !bits32[28])
                Direction = DrvCmdDirection.Auto;
            else if (bits32[27] && !bits32[28])
                Direction = DrvCmdDirection.ClockWise;
            else if (!bits32[27] && bits32[28])
                Direction = DrvCmdDirection.CounterClockWise;
            else
                Direction = null;

            TemporaryPositionerActivation = bits32[26];
            ReserveBit25 = bits32[25];
            ReserveBit24 = bits32[24];

            // Bits 12 to 23 of the word; the null check covers entries GetBoolArrayFromValue
            // leaves null for a null value.
            bool?[] targetPositionBoolArray = boolList.Skip(12).Take(12).ToArray();

            if (targetPositionBoolArray.Any(x => x == null))
            {
                TargetPositionRaw = null;
            }
            else
            {
                int targetPositionInt32 = BitArrayToInt32Value(new BitArray(targetPositionBoolArray.Select(x => x.Value).ToArray()));
                // Decoded positions above 3600 are clamped rather than rejected, so field 0xFFF
                // (4095) shows as 360.0.
                if (targetPositionInt32 > TargetPositionMaxValue)
                    targetPositionInt32 = TargetPositionMaxValue;

                TargetPositionRaw = (ushort) targetPositionInt32;
            }

            bool?[] numberOfRevolutionsBoolArray = boolList.Take(12).ToArray();

            // Returning here skips only the revolution count, since every other field is already
            // set.
            if (numberOfRevolutionsBoolArray.Any(x => x == null))
            {
                NumberOfRevolutionsRaw = null;
                return;
            }

            int numberOfRevolutionsInt32 = BitArrayToInt32Value(new BitArray(numberOfRevolutionsBoolArray.Select(x => x.Value).ToArray()));
            // A 12-bit field cannot exceed 4095, so this clamp keeps the value within the range
            // the encoder packs.
            if (numberOfRevolutionsInt32 > NumberOfRevolutionsMaxValue)
                numberOfRevolutionsInt32 = NumberOfRevolutionsMaxValue;

            NumberOfRevolutionsRaw = (ushort) numberOfRevolutionsInt32;
        }

        private void UpdateUiValueAsHexStringFromBits()
        {
            // Every field must be known to build a word. A null in any of them clears the hex
            // string, e.g. after a word with direction bits 11 decodes Direction to null.
            if (Open == null ||
                Close == null ||
                Target == null ||
                Direction == null ||
                TemporaryPositionerActivation == null ||
                ReserveBit25 == null ||
                ReserveBit24 == null ||
                TargetPositionRaw == null ||
                NumberOfRevolutionsRaw == null)
            {
                UpdateUiValueAsHexString(null);
                return;
            }

            // A new BitArray starts with every bit false, so bits not assigned below stay 0.
            var bitArray = new BitArray(32);

            bitArray[31] = Open.Value;
            bitArray[30] = Close.Value;
            bitArray[29] = Target.Value;

            // Direction is non-null here; any value outside these three cases leaves bits 27 and
            // 28 clear, the same as Auto.
            switch (Direction)
            {
                case DrvCmdDirection.Auto:
                    bitArray[28] = false;
                    bitArray[27] = false;
                    break;
                case DrvCmdDirection.ClockWise:
                    bitArray[28] = false;
                    bitArray[27] = true;
                    break;
                case DrvCmdDirection.CounterClockWise:
                    bitArray[28] = true;
                    bitArray[27] = false;
                    break;
            }

            bitArray[26] = TemporaryPositionerActivation.Value;
            bitArray[25] = ReserveBit25.Value;
            bitArray[24] = ReserveBit24.Value;

            // BitConverter.GetBytes gives two bytes, and the BitArray index follows bit
            // significance on little-endian platforms. Raw values above the 12-bit maximum are
            // packed as 4095.
            BitArray targetPosition = new BitArray(BitConverter.GetBytes(Math.Min(TargetPositionRaw.Value, (ushort) 0xFFF)));

            //Target Position
            for (int i = 12; i < 24; i++) bitArray[i] = targetPosition[i - 12];

            // Same packing as the target position, capped at 4095, with its low 12 bits copied
            // into bits 0 to 11.
            BitArray numberOfRevolutions = new BitArray(BitConverter.GetBytes(Math.Min(NumberOfRevolutionsRaw.Value, (ushort) NumberOfRevolutionsMaxValue)));
            //NumberOfRevolutions
            for (int i = 0; i < 12; i++) bitArray[i] = numberOfRevolutions[i];

            // Turns the bit pattern back into a uint and hands it to the base to refresh the hex
            // string.
            UpdateUiValueAsHexString(GetUIntFromBitArray(bitArray));
        }


        /// <summary>
        /// Open and close take no direction, positioner activation or target position; the
        /// revolution count may be non-zero but not above 4095. Success reports
        /// ValidationError.Undefined.
        /// </summary>
        private bool IsOpenCloseCmdValid(bool[] boolArray,  int targetPosition, int numberOfRevolutions, out ValidationError error)
        {
            if (boolArray[28])
            {
                error = ValidationError.DrvCmdBit28SetWhileOpenOrClose;
                return false;
            }

            if (boolArray[27])
            {
                error = ValidationError.DrvCmdBit27SetWhileOpenOrClose;
                return false;
            }

            if (boolArray[26])
            {
                error = ValidationError.DrvCmdBit26SetWhileOpenOrClose;
                return false;
            }

            if (targetPosition > 0)
            {
                error = ValidationError.DrvCmdSetPositionSetWhileOpenOrClose;
                return false;
            }

            if (numberOfRevolutions > NumberOfRevolutionsMaxValue)
            {
                error = ValidationError.DrvCmdNumberOfRevolutionsGreaterThanMaxValue;
                return false;
            }

            error = ValidationError.Undefined;
            return true;
        }

        /// <summary>
        /// BitArray.CopyTo packs index 0 into the lowest bit of the int, so bits 0 and 2 set give
        /// 5; inputs longer than 32 bits throw.
        /// </summary>
        private static int BitArrayToInt32Value(BitArray bitArray)
        {
            if (bitArray.Length > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");

            var array = new int[1];

            bitArray.CopyTo(array, 0);

            return array[0];
        }

        /// <summary>
        /// CopyTo fills the four bytes with index 0 as the lowest bit of byte 0, and BitConverter
        /// reads them in platform byte order, so on little-endian index i becomes bit i of the
        /// result.
        /// </summary>
        private static uint GetUIntFromBitArray(ICollection bitArray)
        {
            var byteArray = new byte[4];
            bitArray.CopyTo(byteArray, 0);
            return BitConverter.ToUInt32(byteArray, 0);
        }

        /// <summary>
        /// Always yields 32 entries: all null for a null value, otherwise one per bit in the order
        /// of ToBooleanArray.
        /// </summary>
        private static List<bool?> GetBoolArrayFromValue(uint? value)
        {
            List<bool?> bitArray = new List<bool?>();

            if (value == null)
            {
                for (int i = 0; i < 32; i++)
                {
                    bitArray.Add(null);
                }
            }
            else
            {
                var v = value.Value.ToBooleanArray();

                for (int i = 0; i < 32; i++)
                {
                    bitArray.Add(v[i]);
                }
            }

            return bitArray;
        }
    }
}
