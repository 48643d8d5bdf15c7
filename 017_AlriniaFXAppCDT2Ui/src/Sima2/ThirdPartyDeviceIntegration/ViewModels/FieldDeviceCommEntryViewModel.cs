/*
 * Base view model for one Modbus-style communication entry of a field device proxy: a description,
 * a function code, a start address, a length, and a Changed flag. The entry listens to its own
 * PropertyChanged event, so any notifying property set after construction marks it as changed.
 * Static helpers map function codes to display text and sort them into read or write codes. The
 * read and write subclasses use these helpers to build their selectable code lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using FunctionCode = Alrinia.Automation.Sima2.Fieldbus.FunctionCode;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    public abstract class FieldDeviceCommEntryViewModel : ViewModelBase
    {
        private string _description;
        private FunctionCode _functionCode;
        private uint _address;
        private uint _length;
        private bool _changed;

        /// <summary>
        /// Proxy that owns this entry; it is set once in the constructor and never reassigned here.
        /// </summary>
        public FieldDeviceProxyViewModel ProxyViewModel { get; }

        protected FieldDeviceCommEntryViewModel(FieldDeviceProxyViewModel proxyViewModel)
        {
            ProxyViewModel = proxyViewModel;
            // Subscribing to its own event makes every notifying setter, including those in
            // derived classes, flag the entry as changed. Setting properties in an object
            // initializer after construction therefore also leaves Changed true.
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skipping Changed itself is required: its setter always raises PropertyChanged, so
            // without this test, setting Changed would re-enter here and recurse until the stack
            // overflows. It also lets Changed = false stay false.
            if (e.PropertyName != nameof(Changed))
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Pairs each code with its display text, keeping the input order. An empty list yields an
        /// empty list, and a code that GetFunctionCodeDescription does not know throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected static List<ValueDisplayItem<FunctionCode>> GetFunctionCodeValueDescriptionItems(List<FunctionCode> functionCodes)
        {
            var items = new List<ValueDisplayItem<FunctionCode>>();

            foreach (var functionCode in functionCodes)
            {
                var description = GetFunctionCodeDescription(functionCode);
                items.Add(new ValueDisplayItem<FunctionCode>(functionCode, description));
            }

            return items;
        }

        /// <summary>
        /// Returns whether a code belongs in the write list (write true) or the read list (write
        /// false). UndefinedFc returns true either way, so it appears in both lists. For example,
        /// ReadCoils with write=true gives false. Any value outside these nine throws.
        /// </summary>
        protected static bool IsReadOrWriteFunctionCode(FunctionCode functionCode, bool write)
        {
            switch (functionCode)
            {
                case FunctionCode.UndefinedFc:
                    return true;

                case FunctionCode.ReadDiscreteInputs:
                case FunctionCode.ReadHoldingRegisters:
                case FunctionCode.ReadInputRegisters:
                case FunctionCode.ReadCoils:
                    return !write;

                case FunctionCode.WriteSingleCoil:
                case FunctionCode.WriteSingleRegister:
                case FunctionCode.WriteMultipleCoils:
                case FunctionCode.WriteMultipleRegisters:
                    return write;

                default:
                    throw new ArgumentOutOfRangeException(nameof(functionCode), functionCode, null);
            }
        }

        /// <summary>
        /// An unknown value throws, and the exception propagates to FunctionCodeString and to the
        /// list builders.
        /// </summary>
        protected static string GetFunctionCodeDescription(FunctionCode functionCode)
        {
            switch (functionCode)
            {
                case FunctionCode.UndefinedFc:
                    return "Undefined";
                case FunctionCode.ReadDiscreteInputs:
                    return "Read Discrete Inputs";
                case FunctionCode.ReadHoldingRegisters:
                    return "Read Holding Registers";
                case FunctionCode.ReadInputRegisters:
                    return "Read Input Registers";
                case FunctionCode.ReadCoils:
                    return "Read Coils";
                case FunctionCode.WriteSingleCoil:
                    return "Write Single Coil";
                case FunctionCode.WriteSingleRegister:
                    return "Write Single Register";
                case FunctionCode.WriteMultipleCoils:
                    return "Write Multiple Coils";
                case FunctionCode.WriteMultipleRegisters:
                    return "Write Multiple Registers";
                default:
                    throw new ArgumentOutOfRangeException(nameof(functionCode), functionCode, null);
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (value == _description)
                    return;
                _description = value;
                RaisePropertyChanged();
            }
        }

        public FunctionCode FunctionCode
        {
            get => _functionCode;
            set
            {
                if (value == _functionCode)
                    return;
                _functionCode = value;
                // FunctionCodeString and FunctionCodeLengthUnit are computed from FunctionCode, so
                // they are announced here. Each of the three notifications also sets Changed
                // through OnPropertyChanged.
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(FunctionCodeString));
                RaisePropertyChanged(nameof(FunctionCodeLengthUnit));
            }
        }

        /// <summary>
        /// Computed on every read and refreshed in the view only by the FunctionCode setter.
        /// </summary>
        public string FunctionCodeString => GetFunctionCodeDescription(FunctionCode);

        public uint Address
        {
            get => _address;
            set
            {
                if (value == _address)
                    return;
                _address = value;
                RaisePropertyChanged();
            }
        }

        public uint Length
        {
            get => _length;
            set
            {
                if (value == _length)
                    return;
                _length = value;
                RaisePropertyChanged();
            }
        }

        public bool Changed
        {
            get => _changed;
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged, even
                // when the value is the same.
                _changed = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The unit text comes from a helper on FieldDeviceViewModel. It has no backing field and
        /// is announced only through the FunctionCode setter.
        /// </summary>
        public string FunctionCodeLengthUnit => FieldDeviceViewModel.FunctionCodeHelper.GetFunctionCodePayloadLengthUnit(FunctionCode);
    }
}
