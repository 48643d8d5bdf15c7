/*
 * Models one drive command mapped to bits of the fieldbus data. It adds four things to the bit
 * definition: a command type, a numeric-command switch, a numeric value and a bit length. Its own
 * PropertyChanged handler marks the instance Changed for any other reported property. When
 * NumericCommand flips, the handler also resets the bit-related fields to suit the new mode.
 * Function is never stored: it is looked up from CmdDefinitionType through the same label switch
 * that builds the static CmdDefinitionTypes list. Each setter returns early on an equal value, so
 * no notification and no Changed marking follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Commands
{
    public class DriveCommandDefinitionViewModel : BitDefinitionViewModel
    {
        private CmdDefinitionType _cmdDefinitionType;
        private bool _numericCommand;
        private uint _numericCommandValue;
        private uint _bitLen;

        public DriveCommandDefinitionViewModel(FieldDeviceProxyViewModel proxyViewModel) : base(proxyViewModel)
        {
            // The handler is attached before BitLen is assigned, so the first change from the
            // default 0 to 1 already passes through OnPropertyChanged.
            PropertyChanged += OnPropertyChanged;
            BitLen = 1;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skipping "Changed" itself stops the Changed assignment from feeding back into this
            // branch when it reports its own change.
            if (e.PropertyName != "Changed")
            {
                Changed = true;
            }

            if (e.PropertyName == nameof(NumericCommand))
            {
                // In numeric mode the value is not a single bit, so inversion is cleared and the
                // start bit reset. Switching back restores the constructor state: Bit 0, BitLen 1,
                // value 0. Each of these assignments reaches this handler again under its own name
                // and only sets Changed.
                if (NumericCommand)
                {
                    Inverted = false;
                    Bit = 0;
                }
                else
                {
                    Bit = 0;
                    BitLen = 1;
                    NumericCommandValue = 0;
                }
            }
        }

        /// <summary>
        /// Pairs each enum value, in the order EnumHelper returns them, with its label. Because the
        /// result initialises a static field, an enum value without a label case throws during type
        /// initialisation.
        /// </summary>
        private static List<ValueDisplayItem<CmdDefinitionType>> GetCmdDefinitionTypes()
        {
            var list = EnumHelper.GetValues<CmdDefinitionType>();

            var res = new List<ValueDisplayItem<CmdDefinitionType>>();

            foreach (var cmdDefinitionType in list)
            {
                var description = GetCmdDefinitionDescription(cmdDefinitionType);

                res.Add(new ValueDisplayItem<CmdDefinitionType>(cmdDefinitionType, description));
            }

            return res;
        }

        private static string GetCmdDefinitionDescription(CmdDefinitionType cmdDefinitionType)
        {
            switch (cmdDefinitionType)
            {
                case CmdDefinitionType.CmdDefinitionUndefined:
                    return "Undefined";
                case CmdDefinitionType.CmdStop:
                    return "Stop";
                case CmdDefinitionType.CmdSetpoint:
                    return "Setpoint";
                case CmdDefinitionType.CmdClose:
                    return "Close";
                case CmdDefinitionType.CmdOpen:
                    return "Open";
                case CmdDefinitionType.CmdEsd:
                    return "ESD";
                case CmdDefinitionType.CmdEsdReset:
                    return "ESD Reset";
                default:
                    // Reached only for a value that has no label above, including any value cast
                    // from an unlisted number.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public CmdDefinitionType CmdDefinitionType
        {
            get => _cmdDefinitionType;
            set
            {
                if (value == _cmdDefinitionType)
                {
                    return;
                }

                _cmdDefinitionType = value;

                RaisePropertyChanged(nameof(CmdDefinitionType));
                // Function is derived from the command type, so bindings to it are told to
                // re-read.
                RaisePropertyChanged(nameof(Function));
            }
        }

        public bool NumericCommand
        {
            get => _numericCommand;
            set
            {
                if (value == _numericCommand)
                {
                    return;
                }

                _numericCommand = value;

                RaisePropertyChanged(nameof(NumericCommand));
            }
        }

        public uint NumericCommandValue
        {
            get => _numericCommandValue;
            set
            {
                if (value == _numericCommandValue)
                {
                    return;
                }

                _numericCommandValue = value;

                RaisePropertyChanged(nameof(NumericCommandValue));
            }
        }

        /// <summary>
        /// No range is enforced here; 1 is the value the constructor sets and the value restored
        /// when NumericCommand is turned off.
        /// </summary>
        public uint BitLen
        {
            get => _bitLen;
            set
            {
                if (value == _bitLen)
                {
                    return;
                }

                _bitLen = value;

                RaisePropertyChanged(nameof(BitLen));
            }
        }

        public override string Function => GetCmdDefinitionDescription(CmdDefinitionType);

        /// <summary>
        /// Built once when the type is first initialised, and shared by every instance as the item
        /// source for choosing a command type.
        /// </summary>
        public static List<ValueDisplayItem<CmdDefinitionType>> CmdDefinitionTypes = GetCmdDefinitionTypes();
    }
}
