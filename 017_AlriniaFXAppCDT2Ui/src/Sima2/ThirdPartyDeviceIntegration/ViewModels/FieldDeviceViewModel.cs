/*
 * Holds the editable state of one field device in a fieldbus topology: address, virtual address,
 * topology position, process image offset and device type. It raises change notifications through
 * MVVM Light's ViewModelBase. The constructor subscribes the object to its own PropertyChanged
 * event, so a change to any other property sets the Changed flag, and SetUnchanged clears it
 * again. The Address and HasVirtualAddress setters keep VirtualAddress equal to Address while no
 * virtual address is in use. The displayed and exported device type comes from the third-party
 * proxy when IsThirdPartyDevice is set, and from KnownFieldbusDeviceType otherwise;
 * ConvertToProtobufModel copies all this into a Fielddevice object.
 */
using System;
using Alrinia.Automation.Sima2.Fieldbus;
using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using FunctionCode = Alrinia.Automation.Sima2.Fieldbus.FunctionCode;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    /// <summary>
    /// A physical or virtual field device in a field bus topology
    /// </summary>
    public class FieldDeviceViewModel : ViewModelBase
    {
        private uint _address;
        private uint _virtualAddress;
        private bool _hasVirtualAddress;
        private uint _topologyPosition;
        private bool _isThirdPartyDevice;
        private uint _processImageOffset;
        private FieldbusDeviceType _knownFieldbusDeviceType;
        /// <summary>
        /// Proxy for a third-party device. It may be null; the type string and the export then fall
        /// back to FieldbusDeviceType.Undefined.
        /// </summary>
        private FieldDeviceProxyViewModel _thirdPartyFieldbusDevice;
        /// <summary>
        /// Dirty flag. It is set by the OnPropertyChanged handler and cleared only through the
        /// Changed setter or SetUnchanged.
        /// </summary>
        private bool _changed;

        /// <summary>
        /// Owning topology, assigned once in the constructor and never changed by this class.
        /// </summary>
        public FieldbusTopologyViewModel FieldbusTopologyViewModel { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FieldDeviceViewModel(FieldbusTopologyViewModel fieldbusTopologyViewModel)
        {
            FieldbusTopologyViewModel = fieldbusTopologyViewModel;
            // Because of this self-subscription, every RaisePropertyChanged call below marks the
            // device as changed, including the extra FieldbusDeviceTypeString notifications.
            PropertyChanged += OnPropertyChanged;
        }

        //===============================================================================
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Notifications for Changed itself are skipped. The Changed setter raises
            // unconditionally, so handling them would set Changed again and recurse without end.
            if (e.PropertyName != nameof(Changed))
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Device address
        /// </summary>
        public uint Address
        {
            get => _address;
            set
            {
                // The equality guard stops redundant notifications, so assigning the same value
                // does not mark the device as changed.
                if (value == _address)
                {
                    return;
                }
                _address = value;
                RaisePropertyChanged(() => Address);
                // Mirrors Address into VirtualAddress while virtual addressing is off. Example:
                // with HasVirtualAddress false, setting Address to 5 makes VirtualAddress 5. With
                // it true and VirtualAddress 20, setting Address to 5 leaves VirtualAddress at 20.
                if (!HasVirtualAddress)
                {
                    VirtualAddress = Address;
                }
            }
        }

        public uint VirtualAddress
        {
            get => _virtualAddress;
            set
            {
                if (value == _virtualAddress)
                {
                    return;
                }
                _virtualAddress = value;
                RaisePropertyChanged(() => VirtualAddress);
            }
        }

        /// <summary>
        /// Flag which indicates whether a virtual address should be used for data communication
        /// </summary>
        public bool HasVirtualAddress
        {
            get => _hasVirtualAddress;
            set
            {
                if (value == _hasVirtualAddress)
                {
                    return;
                }
                _hasVirtualAddress = value;
                RaisePropertyChanged(() => HasVirtualAddress);
                // Switching virtual addressing off resets VirtualAddress to Address. Switching it
                // on keeps the current VirtualAddress, which equals Address until it is edited.
                if (!_hasVirtualAddress)
                {
                    VirtualAddress = Address;
                }
            }
        }

        public uint TopologyPosition
        {
            get => _topologyPosition;
            set
            {
                if (value == _topologyPosition)
                {
                    return;
                }
                _topologyPosition = value;
                RaisePropertyChanged(() => TopologyPosition);
            }
        }

        /// <summary>
        /// Flag which indicates whether the device can be extended with a Script or whether a third party device with Device Description is being used
        /// </summary>
        public bool IsThirdPartyDevice
        {
            get => _isThirdPartyDevice;
            set
            {
                if (value == _isThirdPartyDevice)
                {
                    return;
                }
                _isThirdPartyDevice = value;
                RaisePropertyChanged(() => IsThirdPartyDevice);
                // FieldbusDeviceTypeString reads this flag to pick its source, so bound views are
                // told to refresh it as well.
                RaisePropertyChanged(() => FieldbusDeviceTypeString);
            }
        }

        public uint ProcessImageOffset
        {
            get => _processImageOffset;
            set
            {
                if (value == _processImageOffset)
                {
                    return;
                }
                _processImageOffset = value;
                RaisePropertyChanged(() => ProcessImageOffset);
            }
        }
        //===============================================================================
        public static bool GetIsThirdPartyDevice(FieldbusDeviceType fieldbusDeviceType)
        {
            // Static classification by enum value: it returns true only for the ten values Tpd01
            // through Tpd10. The setters here do not call it.
            switch (fieldbusDeviceType)
            {
                case FieldbusDeviceType.Tpd01:
                case FieldbusDeviceType.Tpd02:
                case FieldbusDeviceType.Tpd03:
                case FieldbusDeviceType.Tpd04:
                case FieldbusDeviceType.Tpd05:
                case FieldbusDeviceType.Tpd06:
                case FieldbusDeviceType.Tpd07:
                case FieldbusDeviceType.Tpd08:
                case FieldbusDeviceType.Tpd09:
                case FieldbusDeviceType.Tpd10:
                    return true;
                default:
                    return false;
            }
        }

        public FieldbusDeviceType KnownFieldbusDeviceType
        {
            get => _knownFieldbusDeviceType;
            set
            {
                if (value == _knownFieldbusDeviceType)
                {
                    return;
                }
                _knownFieldbusDeviceType = value;
                RaisePropertyChanged(() => KnownFieldbusDeviceType);
                // The derived string depends on this value when IsThirdPartyDevice is false.
                RaisePropertyChanged(() => FieldbusDeviceTypeString);
            }
        }

        /// <summary>
        /// Computed on every read with no backing field. It relies on the setters of
        /// IsThirdPartyDevice, KnownFieldbusDeviceType and ThirdPartyFieldbusDevice to raise its
        /// notification.
        /// </summary>
        public string FieldbusDeviceTypeString
        {
            get
            {
                if (IsThirdPartyDevice)
                {
                    // A missing proxy yields "Undefined" rather than a NullReferenceException.
                    return GetFieldbusDeviceTypeString(ThirdPartyFieldbusDevice?.FieldbusDeviceType ?? FieldbusDeviceType.Undefined);
                }
                else
                {
                    return GetFieldbusDeviceTypeString(KnownFieldbusDeviceType);
                }
            }
        }

        /// <summary>
        /// Maps each listed enum value to its display label. Several labels differ from the enum
        /// member names, such as Renlanix giving "AC 1.1".
        /// </summary>
        public static string GetFieldbusDeviceTypeString(FieldbusDeviceType knownFieldbusDeviceType)
        {
            switch (knownFieldbusDeviceType)
            {
                case FieldbusDeviceType.Undefined:
                    return "Undefined";
                case FieldbusDeviceType.Renlanix:
                    return "AC 1.1";
                case FieldbusDeviceType.Aumamatic:
                    return "AUMAMATIC (AM)";
                case FieldbusDeviceType.PrisaniaFlash1K:
                    return "PRISANIA Flash 1-channel";
                case FieldbusDeviceType.PrisaniaFlash2K:
                    return "PRISANIA Flash 2-channel";
                case FieldbusDeviceType.PridatraImaticV003:
                    return "Pridatra i-matic";
                case FieldbusDeviceType.PridatraImaticV005:
                    return "Pridatra iMC";
                case FieldbusDeviceType.Renlanix2:
                    return "AC 01.2";
                case FieldbusDeviceType.Sgm:
                    return "SGC/SVC/SGM/SVM";
                case FieldbusDeviceType.Fqm:
                    return "AC 01.2/FQM";
                case FieldbusDeviceType.Profox:
                    return "PROFOX";
                case FieldbusDeviceType.Tigron:
                    return "TIGRON";
                case FieldbusDeviceType.Mixed:
                    return "Mixed";
                case FieldbusDeviceType.Limitorque:
                    return "Limitorque";
                case FieldbusDeviceType.Tpd01:
                    return "TPD01";
                case FieldbusDeviceType.Tpd02:
                    return "TPD02";
                case FieldbusDeviceType.Tpd03:
                    return "TPD03";
                case FieldbusDeviceType.Tpd04:
                    return "TPD04";
                case FieldbusDeviceType.Tpd05:
                    return "TPD05";
                case FieldbusDeviceType.Tpd06:
                    return "TPD06";
                case FieldbusDeviceType.Tpd07:
                    return "TPD07";
                case FieldbusDeviceType.Tpd08:
                    return "TPD08";
                case FieldbusDeviceType.Tpd09:
                    return "TPD09";
                case FieldbusDeviceType.Tpd10:
                    return "TPD10";
                default:
                    // Any enum value not listed above throws, so this getter and
                    // FieldbusDeviceTypeString fail for such values rather than returning a
                    // default label.
                    throw new ArgumentOutOfRangeException(nameof(knownFieldbusDeviceType), knownFieldbusDeviceType, null);
            }
        }

        public FieldDeviceProxyViewModel ThirdPartyFieldbusDevice
        {
            get => _thirdPartyFieldbusDevice;
            set
            {
                if (value == _thirdPartyFieldbusDevice)
                {
                    return;
                }
                _thirdPartyFieldbusDevice = value;
                RaisePropertyChanged(() => ThirdPartyFieldbusDevice);
                // The proxy supplies the type shown for third-party devices, so the derived string
                // is refreshed too.
                RaisePropertyChanged(() => FieldbusDeviceTypeString);
            }
        }

        public bool Changed
        {
            get => _changed;
            // There is no equality guard, so every assignment raises a notification, even when the
            // value is unchanged.
            set
            {
                _changed = value;
                RaisePropertyChanged(() => Changed);
            }
        }

        public void SetUnchanged()
        {
            Changed = false;
        }

        /// <summary>
        /// Static converter. A null vm throws a NullReferenceException when its first property is
        /// read.
        /// </summary>
        public static Fielddevice ConvertToProtobufModel(FieldDeviceViewModel vm)
        {
            var protobufModel = new Fielddevice()
            {
                Address = vm.Address,
                TopologyPosition = vm.TopologyPosition,
                VirtualAddress = vm.HasVirtualAddress ? vm.VirtualAddress : vm.Address,
                ProcessImageOffset = vm.ProcessImageOffset
            };

            // Uses the same source choice as FieldbusDeviceTypeString: the proxy type, or
            // Undefined when the proxy is null, for third-party devices, and the known type
            // otherwise.
            if (vm.IsThirdPartyDevice)
            {
                protobufModel.DeviceType = vm.ThirdPartyFieldbusDevice?.FieldbusDeviceType ?? FieldbusDeviceType.Undefined;
            }
            else
            {
                protobufModel.DeviceType = vm.KnownFieldbusDeviceType;
            }
            return protobufModel;
        }

        //===============================================================================
        public static class FunctionCodeHelper
        {
            /// <summary>
            /// Unit label for a payload length. Coil and discrete-input codes count in "Bits" and
            /// register codes count in "WORDs". UndefinedFc gives an empty string, and any other
            /// value throws.
            /// </summary>
            public static string GetFunctionCodePayloadLengthUnit(FunctionCode functionCode)
            {
                switch (functionCode)
                {
                    case FunctionCode.UndefinedFc:
                        return string.Empty;
                    case FunctionCode.ReadCoils:
                    case FunctionCode.ReadDiscreteInputs:
                    case FunctionCode.WriteSingleCoil:
                    case FunctionCode.WriteMultipleCoils:
                        return "Bits";
                    case FunctionCode.ReadHoldingRegisters:
                    case FunctionCode.ReadInputRegisters:
                    case FunctionCode.WriteSingleRegister:
                    case FunctionCode.WriteMultipleRegisters:
                        return "WORDs";
                    default:
                        throw new ArgumentOutOfRangeException(nameof(functionCode), functionCode, null);
                }
            }

            /// <summary>
            /// Width in bits of one payload element, matching the unit above. For example, a length
            /// of 4 in WORDs covers 4 × 16 = 64 bits. UndefinedFc gives 0, and unlisted codes
            /// throw.
            /// </summary>
            public static int GetFunctionCodePayloadLengthInBits(FunctionCode functionCode)
            {
                switch (functionCode)
                {
                    case FunctionCode.UndefinedFc:
                        return 0;
                    case FunctionCode.ReadCoils:
                    case FunctionCode.ReadDiscreteInputs:
                    case FunctionCode.WriteSingleCoil:
                    case FunctionCode.WriteMultipleCoils:
                        return 1;
                    case FunctionCode.ReadHoldingRegisters:
                    case FunctionCode.ReadInputRegisters:
                    case FunctionCode.WriteSingleRegister:
                    case FunctionCode.WriteMultipleRegisters:
                        return 16;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(functionCode), functionCode, null);
                }
            }
        }
    }
}
