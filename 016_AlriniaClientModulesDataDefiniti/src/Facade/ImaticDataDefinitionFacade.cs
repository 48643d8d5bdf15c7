/*
 * Exposes a fixed set of device data objects as typed, read-only properties, looking each one up
 * once in the data definition service passed to the constructor. Each lookup is a call to Get with
 * three numeric arguments, and most results are cast to the DataObjectImatic variant for their
 * value kind. That gives callers string, enum, decimal, float or octet objects without casting
 * themselves. The only branch is on the service's IsImatic flag, which picks the arguments behind
 * the five LED colour properties. The base-class members ControlSerialNumber and
 * ControlOrderNumber are answered with objects already resolved here.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade
{
    /// <summary>
    /// Every property is get-only and assigned only in the constructor, so the set of objects is
    /// fixed once construction returns. A caller that needs objects matching a different service
    /// state has to build a new facade.
    /// </summary>
    public class ImaticDataDefinitionFacade : DataDefinitionFacade
    {
        /// <summary>
        /// Holds the service handed to the constructor. The constructor fills every property from
        /// its parameter directly, not through this field.
        /// </summary>
        private readonly ImaticDataDefinitionService _dataDefinitionService;

        /// <summary>
        /// Resolves all properties in one pass. If Get returns an object that is not the named
        /// DataObjectImatic&lt;T&gt; type, the explicit cast throws InvalidCastException and
        /// construction is aborted. A null result passes the cast and leaves that property null. No
        /// lookup reads another property, so the order of the statements does not affect the
        /// results.
        /// </summary>
        public ImaticDataDefinitionFacade(ImaticDataDefinitionService dataDefinitionService)
        {
            _dataDefinitionService = dataDefinitionService;
            FeatureFilter = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x0094, 0);
            // ActualPosition uses second argument 0x001C with third argument 1. The four position
            // settings below share the first two arguments (0x02, 0x001B) and differ only in the
            // third: 3, 4, 2 and 1. Here the third argument selects among related objects rather
            // than always being zero.
            ActualPosition = (DataObjectImatic<DataObjectValueFloat>)dataDefinitionService.Get(0x02, 0x001C, 1);
            PositionUnit = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x02, 0x001B, 3);
            PositionDecimalPlaces = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x02, 0x001B, 4);
            PositionValueLowLimit = (DataObjectImatic<DataObjectValueFloat>)dataDefinitionService.Get(0x02, 0x001B, 2);
            PositionValueHighLimit = (DataObjectImatic<DataObjectValueFloat>)dataDefinitionService.Get(0x02, 0x001B, 1);
            LimitPosition = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x0071, 0);
            TagKKS = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0010, 0);
            OperationMode = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x02, 0x0015, 0);
            // OperationModeRaw comes from its own Get call with different arguments from
            // OperationMode, and it carries a decimal rather than an enum value. It is not derived
            // from OperationMode in this class.
            OperationModeRaw = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x009C, 0);
            DeviceKey = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x00DC, 0);
            // SystemReset and FaultAcknowledge are assigned without a cast to the non-generic
            // DataObjectImatic. Whatever Get returns is therefore stored regardless of its value
            // type. Unlike the other properties, these two give no typed value access.
            SystemReset = dataDefinitionService.Get(0x01, 0x00A0, 0);
            FaultAcknowledge = dataDefinitionService.Get(0x01, 0x009B, 0);
            BluetoothPin = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x00BE, 0);
            BasePlateFirmware = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0016, 0);
            DisplayFirmware = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0069, 0);
            // ActualValueArray, ITFIN and ITFOUT are the only octet-valued objects, each found
            // with first argument 0x01 and its own second argument.
            ActualValueArray = (DataObjectImatic<DataObjectValueOctet>)dataDefinitionService.Get(0x01, 0x0091, 0);
            ITFIN = (DataObjectImatic<DataObjectValueOctet>)dataDefinitionService.Get(0x01, 0x00F0, 0);
            ITFOUT = (DataObjectImatic<DataObjectValueOctet>)dataDefinitionService.Get(0x01, 0x00F1, 0);
            // ActuatorSerialNumber (0x03, 0x0041) and CommissionNumber (0x01, 0x0041) share the
            // second argument and differ only in the first. The first argument distinguishes
            // objects as much as the second does.
            ActuatorSerialNumber = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x03, 0x0041, 0);
            CommissionNumber = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0041, 0);
            InterfaceAvailable = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00C3, 0);
            InterfaceType = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00D2, 0);
            Em6SerialNumber = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0053, 0);
            Em6RemoteSerialNumber = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0054, 0);
            Em6RemoteFirmware = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0062, 0);
            Interface1Firmware = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0074, 0);
            Interface2Firmware = (DataObjectImatic<DataObjectValueString>)dataDefinitionService.Get(0x01, 0x0075, 0);
            InternalPositionerEnabled = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x01, 0x004E, 0);
            // IsImatic is read only here, at construction, so the LED properties keep the objects
            // chosen now even if the flag later reports differently. When it is true, the five
            // colours use second arguments 0x009B to 0x009F; otherwise they use 0x00A1 to 0x00A5.
            // Both branches assign in the same order: open, torque open, warnings, torque close,
            // close.
            if (dataDefinitionService.IsImatic)
            {
                LedOpenColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x009B, 0);
                LedTorqueOpenColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x009C, 0);
                LedWarningsColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x009D, 0);
                LedTorqueCloseColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x009E, 0);
                LedCloseColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x009F, 0);
            }
            else
            {
                LedOpenColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00A1, 0);
                LedTorqueOpenColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00A2, 0);
                LedWarningsColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00A3, 0);
                LedTorqueCloseColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00A4, 0);
                LedCloseColor = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x00A5, 0);
            }

            // The switching and torque objects come after the LED branch and do not depend on
            // IsImatic. TrippingTorqueOpen uses 0x002B and TrippingTorqueClose 0x002A, both with
            // first argument 0x03. TrippingTorqueMax instead uses first argument 0x01.
            SwitchingOffMode = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x03, 0x0028, 0);
            TrippingTorqueOpen = (DataObjectImatic<DataObjectValueFloat>)dataDefinitionService.Get(0x03, 0x002B, 0);
            TrippingTorqueClose = (DataObjectImatic<DataObjectValueFloat>)dataDefinitionService.Get(0x03, 0x002A, 0);
            TrippingTorqueMax = (DataObjectImatic<DataObjectValueFloat>)dataDefinitionService.Get(0x01, 0x003E, 0);
            #region Digital Input
            // Digital input keys run consecutively with first argument 0x05. Signals go from
            // 0x00AB for input 1 to 0x00B4 for input 10, and the Logic keys continue from 0x00B5
            // to 0x00BE. For every input, the Logic key is therefore the Signal key plus 0x0A; for
            // example, Din4Signal is 0x00AE and Din4Logic is 0x00B8.
            Din1Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00AB, 0);
            Din2Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00AC, 0);
            Din3Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00AD, 0);
            Din4Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00AE, 0);
            Din5Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00AF, 0);
            Din6Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B0, 0);
            Din7Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B1, 0);
            Din8Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B2, 0);
            Din9Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B3, 0);
            Din10Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B4, 0);
            Din1Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B5, 0);
            Din2Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B6, 0);
            Din3Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B7, 0);
            Din4Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B8, 0);
            Din5Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00B9, 0);
            Din6Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00BA, 0);
            Din7Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00BB, 0);
            Din8Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00BC, 0);
            Din9Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00BD, 0);
            Din10Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00BE, 0);
            // Output signal keys are not contiguous. Outputs 1 to 8 use 0x0097 to 0x009E, outputs
            // 9 to 13 jump to 0x00BF to 0x00C3, and output 14 uses 0x00CD. A further output cannot
            // be derived from its index and needs its own explicit key.
            Dout1Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x0097, 0);
            Dout2Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x0098, 0);
            Dout3Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x0099, 0);
            Dout4Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x009A, 0);
            Dout5Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x009B, 0);
            Dout6Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x009C, 0);
            Dout7Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x009D, 0);
            Dout8Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x009E, 0);
            Dout9Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00BF, 0);
            Dout10Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C0, 0);
            Dout11Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C1, 0);
            Dout12Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C2, 0);
            Dout13Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C3, 0);
            Dout14Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00CD, 0);
            // Logic keys follow the same split: 0x00A1 to 0x00A8 for outputs 1 to 8, 0x00C4 to
            // 0x00C8 for outputs 9 to 13, and 0x00CE for output 14. For outputs 1 to 8 the Logic
            // key is the Signal key plus 0x0A (Dout3: 0x0099 and 0x00A3). That offset does not
            // hold from output 9 on (Dout9: 0x00BF and 0x00C4).
            Dout1Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A1, 0);
            Dout2Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A2, 0);
            Dout3Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A3, 0);
            Dout4Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A4, 0);
            Dout5Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A5, 0);
            Dout6Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A6, 0);
            Dout7Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A7, 0);
            Dout8Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00A8, 0);
            Dout9Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C4, 0);
            Dout10Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C5, 0);
            Dout11Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C6, 0);
            Dout12Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C7, 0);
            Dout13Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C8, 0);
            Dout14Logic = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00CE, 0);
            // DigitalOutput is a single decimal object looked up with first argument 0x01. The
            // per-channel signal and logic objects above all use 0x05.
            DigitalOutput = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x00E7, 0);
            #endregion
            #region Analog Input
            // This block resolves analog output and analog input objects alike. AnalogOutput1 has
            // its own limits, Min at 0x0060 and Max at 0x005F with first argument 0x01. Outputs 2
            // and 3 get one shared pair using the same second arguments with first argument 0x02.
            AnalogOutput1 = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x00EB, 0);
            AnalogOutput1Min = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x0060, 0);
            AnalogOutput1Max = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x005F, 0);
            AnalogOutput2 = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x00EC, 0);
            AnalogOutput3 = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x00ED, 0);
            AnalogOutput2A3Max = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x02, 0x005F, 0);
            AnalogOutput2A3Min = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x02, 0x0060, 0);
            // AnalogInput1 and its limits use first argument 0x01, with Max at 0x005A and Min at
            // 0x005B.
            AnalogInput1 = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x00E9, 0);
            AnalogInput1Max = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x005A, 0);
            AnalogInput1Min = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(0x01, 0x005B, 0);
            // The three analog output signal enums use first argument 0x05 and sit at 0x00C9 to
            // 0x00CB. That places them between Dout13Logic (0x00C8) and Dout14Signal (0x00CD), so
            // digital and analog objects draw from the same key range. A new key there must not
            // repeat one already used.
            AnalogOutput1Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00C9, 0);
            AnalogOutput2Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00CA, 0);
            AnalogOutput3Signal = (DataObjectImatic<DataObjectValueEnum>)dataDefinitionService.Get(0x05, 0x00CB, 0);
            #endregion
        }

        /// <summary>
        /// ControlOrderNumber returns this same object, so both properties expose one instance.
        /// </summary>
        public DataObjectImatic<DataObjectValueString> CommissionNumber { get; }

        public DataObjectImatic<DataObjectValueString> ActuatorSerialNumber { get; }

        /// <summary>
        /// Satisfies the base facade by returning the ActuatorSerialNumber object. Code that works
        /// only through DataDefinitionFacade therefore sees the same instance as code using this
        /// class.
        /// </summary>
        public override DataObject ControlSerialNumber => ActuatorSerialNumber;

        public override DataObject ControlOrderNumber => CommissionNumber;

        /// <summary>
        /// Which object backs each of the five LED colour properties depends on IsImatic at the
        /// time the constructor ran.
        /// </summary>
        public DataObjectImatic<DataObjectValueEnum> LedOpenColor { get; }

        public DataObjectImatic<DataObjectValueEnum> LedCloseColor { get; }

        public DataObjectImatic<DataObjectValueEnum> LedTorqueOpenColor { get; }

        public DataObjectImatic<DataObjectValueEnum> LedTorqueCloseColor { get; }

        public DataObjectImatic<DataObjectValueEnum> LedWarningsColor { get; }

        public DataObjectImatic<DataObjectValueString> BasePlateFirmware { get; }

        public DataObjectImatic<DataObjectValueString> DisplayFirmware { get; }

        public DataObjectImatic<DataObjectValueEnum> InterfaceAvailable { get; }

        public DataObjectImatic<DataObjectValueEnum> InterfaceType { get; }

        public DataObjectImatic<DataObjectValueString> Em6SerialNumber { get; }

        public DataObjectImatic<DataObjectValueString> Em6RemoteSerialNumber { get; }

        public DataObjectImatic<DataObjectValueString> Em6RemoteFirmware { get; }

        public DataObjectImatic<DataObjectValueString> Interface1Firmware { get; }

        public DataObjectImatic<DataObjectValueString> Interface2Firmware { get; }

        public DataObjectImatic<DataObjectValueEnum> InternalPositionerEnabled { get; }

        /// <summary>
        /// Typed as the non-generic DataObjectImatic, matching the uncast assignment in the
        /// constructor.
        /// </summary>
        public DataObjectImatic SystemReset { get; }

        public DataObjectImatic FaultAcknowledge { get; }

        public DataObjectImatic<DataObjectValueString> DeviceKey { get; }

        /// <summary>
        /// Holds a decimal value, separate from the enum-valued OperationMode below.
        /// </summary>
        public DataObjectImatic<DataObjectValueDecimal> OperationModeRaw { get; }

        public DataObjectImatic<DataObjectValueEnum> OperationMode { get; }

        public DataObjectImatic<DataObjectValueString> TagKKS { get; }

        /// <summary>
        /// Holds a float value. The limits and decimal-places objects that follow are separate
        /// objects, and this class does not apply them to it.
        /// </summary>
        public DataObjectImatic<DataObjectValueFloat> ActualPosition { get; }

        public DataObjectImatic<DataObjectValueEnum> PositionUnit { get; }

        /// <summary>
        /// This class only exposes the value; it does not use it to format or round ActualPosition.
        /// </summary>
        public DataObjectImatic<DataObjectValueDecimal> PositionDecimalPlaces { get; }

        /// <summary>
        /// Low and high limits come from third arguments 2 and 1 under the same first two arguments
        /// as the unit and decimal places.
        /// </summary>
        public DataObjectImatic<DataObjectValueFloat> PositionValueLowLimit { get; }

        public DataObjectImatic<DataObjectValueFloat> PositionValueHighLimit { get; }

        public DataObjectImatic<DataObjectValueEnum> LimitPosition { get; }

        public DataObjectImatic<DataObjectValueDecimal> BluetoothPin { get; }

        public DataObjectImatic<DataObjectValueDecimal> FeatureFilter { get; }

        /// <summary>
        /// These three properties are the octet-valued objects; no conversion of their contents
        /// happens here.
        /// </summary>
        public DataObjectImatic<DataObjectValueOctet> ActualValueArray { get; }

        public DataObjectImatic<DataObjectValueOctet> ITFIN { get; }

        public DataObjectImatic<DataObjectValueOctet> ITFOUT { get; }

        public DataObjectImatic<DataObjectValueEnum> SwitchingOffMode { get; }

        /// <summary>
        /// Open and close tripping torque use first argument 0x03, while the maximum below uses
        /// first argument 0x01.
        /// </summary>
        public DataObjectImatic<DataObjectValueFloat> TrippingTorqueOpen { get; }

        public DataObjectImatic<DataObjectValueFloat> TrippingTorqueMax { get; }

        public DataObjectImatic<DataObjectValueFloat> TrippingTorqueClose { get; }

        /// <summary>
        /// Each of the ten digital inputs has a Signal and a Logic object, with keys laid out
        /// consecutively in the constructor.
        /// </summary>
        public DataObjectImatic<DataObjectValueEnum> Din1Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din2Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din3Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din4Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din5Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din6Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din7Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din8Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din9Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Din10Signal { get; }

        /// <summary>
        /// Logic objects for inputs 1 to 10 sit exactly 0x0A above the matching Signal keys.
        /// </summary>
        public DataObjectImatic<DataObjectValueEnum> Din1Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din2Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din3Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din4Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din5Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din6Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din7Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din8Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din9Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Din10Logic { get; }

        /// <summary>
        /// There are fourteen digital outputs against ten inputs. Outputs 9 to 14 use the
        /// non-contiguous keys assigned in the constructor.
        /// </summary>
        public DataObjectImatic<DataObjectValueEnum> Dout1Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout2Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout3Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout4Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout5Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout6Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout7Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout8Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout9Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout10Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout11Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout12Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout13Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout14Signal { get; }

        /// <summary>
        /// For outputs 1 to 8 the Logic key equals the Signal key plus 0x0A; outputs 9 to 14 break
        /// that pattern.
        /// </summary>
        public DataObjectImatic<DataObjectValueEnum> Dout1Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout2Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout3Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout4Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout5Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout6Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout7Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout8Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout9Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout10Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout11Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout12Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout13Logic { get; }

        public DataObjectImatic<DataObjectValueEnum> Dout14Logic { get; }

        /// <summary>
        /// A single object, distinct from the per-output Signal and Logic objects.
        /// </summary>
        public DataObjectImatic<DataObjectValueDecimal> DigitalOutput { get; }

        /// <summary>
        /// Output 1 is the only analog output with Min and Max objects of its own.
        /// </summary>
        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput1 { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogInput1 { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput1Min { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogInput1Min { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput1Max { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogInput1Max { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput2 { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput3 { get; }

        /// <summary>
        /// Only one Min and one Max object exist for outputs 2 and 3 together, so changing one
        /// affects the limits exposed for both.
        /// </summary>
        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput2A3Min { get; }

        public DataObjectImatic<DataObjectValueDecimal> AnalogOutput2A3Max { get; }

        /// <summary>
        /// Enum objects for the three analog outputs, resolved with the same first argument as the
        /// digital Signal and Logic objects.
        /// </summary>
        public DataObjectImatic<DataObjectValueEnum> AnalogOutput1Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> AnalogOutput2Signal { get; }

        public DataObjectImatic<DataObjectValueEnum> AnalogOutput3Signal { get; }
    }
}
