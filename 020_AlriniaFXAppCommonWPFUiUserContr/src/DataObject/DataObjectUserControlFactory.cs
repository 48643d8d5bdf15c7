/*
 * Maps a DataType value to the editor pieces used to show and edit a data object: a view model, a
 * WPF user control, or both. Create(DataType) builds both in one step and stores them together in
 * a UserControlViewModelObject. GetViewModel builds only a view model for a DataType, and
 * Create(BaseViewModel) then picks the control for an existing view model by testing its runtime
 * type, so these two form a two-step path. Every method is static and builds new instances on each
 * call, so calls share no state. The two DataType switches do not give the same view model for
 * every value, and each method throws when it meets a value or type it has no case for.
 */
using System;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Boolean;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Decimal;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Enumeration;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Float;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.IPV4;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Mmss;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.String;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DataObject
{
    /// <summary>
    /// Holds only static methods and declares no fields, so an instance of this class carries
    /// nothing and is not needed to call them.
    /// </summary>
    public class DataObjectUserControlFactory
    {
        /// <summary>
        /// Returns a pair whose UserControl already holds the very ViewModel stored beside it, so
        /// reads and writes through either member reach one view model instance. Any DataType
        /// without a case below, including I32 and U32, which GetViewModel accepts, reaches default
        /// and throws instead of returning.
        /// </summary>
        public static UserControlViewModelObject Create(DataType dataType)
        {
            // Created before the switch and filled by one case; the default case throws before the
            // return, so a caller never receives this object with ViewModel or UserControl left
            // unset.
            var viewModelObject = new UserControlViewModelObject();

            switch (dataType)
            {
                // Each integer type is paired with the next wider view model and control: Int8
                // with Int16, U8 with UInt16, I16 with Int32 and U16 with UInt32.
                case DataType.Int8:
                    viewModelObject.ViewModel = new Int16ViewModel();
                    // The initializer runs after the control's constructor and reads back the
                    // property set on the line above, so the control gets the same reference, not
                    // a second view model.
                    viewModelObject.UserControl = new Int16IntegerUserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.U8:
                    viewModelObject.ViewModel = new UInt16ViewModel();
                    viewModelObject.UserControl = new UInt16IntegerUserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.I16:
                    viewModelObject.ViewModel = new Int32ViewModel();
                    viewModelObject.UserControl = new Int32IntegerUserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.U16:
                    viewModelObject.ViewModel = new UInt32ViewModel();
                    viewModelObject.UserControl = new UInt32IntegerUserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                // The four string types differ only in which view model and control classes the
                // suffix selects; this switch sets no length of its own.
                case DataType.S10:
                    viewModelObject.ViewModel = new String10ViewModel();
                    viewModelObject.UserControl = new StringS10UserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.S20:
                    viewModelObject.ViewModel = new String20ViewModel();
                    viewModelObject.UserControl = new StringS20UserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.S30:
                    viewModelObject.ViewModel = new String30ViewModel();
                    viewModelObject.UserControl = new StringS30UserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.S40:
                    viewModelObject.ViewModel = new String40ViewModel();
                    viewModelObject.UserControl = new StringS40UserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Bool:
                    viewModelObject.ViewModel = new BooleanViewModel();
                    viewModelObject.UserControl = new BooleanUserControl {ViewModel = viewModelObject.ViewModel};
                    break;
                // Enum is always built with EnumerationType.Standard here and in GetViewModel, so
                // no other enumeration kind can be reached through this class.
                case DataType.Enum:
                    viewModelObject.ViewModel = new EnumViewModel(EnumerationType.Standard);
                    viewModelObject.UserControl = new EnumUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.DrvCmd:
                    viewModelObject.ViewModel = new DrvCmdViewModel();
                    viewModelObject.UserControl = new DrvCmdUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                // Each octet string size from Os4 to Os128 has its own view model and control
                // class, chosen by the suffix alone.
                case DataType.Os4:
                    viewModelObject.ViewModel = new OctetString4ViewModel();
                    viewModelObject.UserControl = new OctetString4UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os8:
                    viewModelObject.ViewModel = new OctetString8ViewModel();
                    viewModelObject.UserControl = new OctetString8UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os16:
                    viewModelObject.ViewModel = new OctetString16ViewModel();
                    viewModelObject.UserControl = new OctetString16UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os24:
                    viewModelObject.ViewModel = new OctetString24ViewModel();
                    viewModelObject.UserControl = new OctetString24UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os32:
                    viewModelObject.ViewModel = new OctetString32ViewModel();
                    viewModelObject.UserControl = new OctetString32UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os48:
                    viewModelObject.ViewModel = new OctetString48ViewModel();
                    viewModelObject.UserControl = new OctetString48UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os64:
                    viewModelObject.ViewModel = new OctetString64ViewModel();
                    viewModelObject.UserControl = new OctetString64UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Os128:
                    viewModelObject.ViewModel = new OctetString128ViewModel();
                    viewModelObject.UserControl =
                        new OctetString128UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                // Bit strings follow the same rule as octet strings: one class pair for each of
                // the sizes 16, 32 and 64.
                case DataType.Bs16:
                    viewModelObject.ViewModel = new BitString16ViewModel();
                    viewModelObject.UserControl = new BitString16UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Bs32:
                    viewModelObject.ViewModel = new BitString32ViewModel();
                    viewModelObject.UserControl = new BitString32UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Bs64:
                    viewModelObject.ViewModel = new BitString64ViewModel();
                    viewModelObject.UserControl = new BitString64UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Mmss01:
                    viewModelObject.ViewModel = new MmssViewModel();
                    viewModelObject.UserControl = new MmssUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Ewc:
                    viewModelObject.ViewModel = new EwcViewModel();
                    viewModelObject.UserControl = new EwcUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                // Decimal uses the same pair as Percentage below, so both data types produce the
                // same editor.
                case DataType.Decimal:
                    viewModelObject.ViewModel = new DecimalViewModel();
                    viewModelObject.UserControl = new DecimalUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.Float:
                    viewModelObject.ViewModel = new FloatViewModel();
                    viewModelObject.UserControl = new FloatUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                case DataType.IPv4:
                    viewModelObject.ViewModel = new Ipv4ViewModel();
                    viewModelObject.UserControl = new Ipv4UserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                // Percentage is edited as a decimal, matching GetViewModel.
                case DataType.Percentage:
                    viewModelObject.ViewModel = new DecimalViewModel();
                    viewModelObject.UserControl = new DecimalUserControl() {ViewModel = viewModelObject.ViewModel};
                    break;
                default:
                    // Thrown with no parameter name or message, so the exception alone does not
                    // say which DataType value was rejected.
                    throw new ArgumentOutOfRangeException();
            }

            return viewModelObject;
        }

        /// <summary>
        /// Returns a view model with no control; pass the result to Create(BaseViewModel) to get
        /// one. Integer types map differently from Create(DataType): Int8 gives a DecimalViewModel
        /// here and so a DecimalUserControl in the second step, while Create(DataType.Int8) gives
        /// an Int16ViewModel with an Int16IntegerUserControl.
        /// </summary>
        public static BaseViewModel GetViewModel(DataType dataType)
        {
            switch (dataType)
            {
                // Int8 through U32, Percentage and Decimal all share DecimalViewModel; each call
                // still returns a new instance.
                case DataType.Int8:
                    return new DecimalViewModel();
                case DataType.U8:
                    return new DecimalViewModel();
                case DataType.I16:
                    return new DecimalViewModel();
                case DataType.U16:
                    return new DecimalViewModel();
                case DataType.I32:
                    return new DecimalViewModel();
                case DataType.U32:
                    return new DecimalViewModel();
                case DataType.Percentage:
                    return new DecimalViewModel();
                case DataType.S10:
                    return new String10ViewModel();
                case DataType.S20:
                    return new String20ViewModel();
                case DataType.S30:
                    return new String30ViewModel();
                case DataType.S40:
                    return new String40ViewModel();
                case DataType.Bool:
                    return new BooleanViewModel();
                case DataType.Enum:
                    return new EnumViewModel(EnumerationType.Standard);
                case DataType.DrvCmd:
                    return new DrvCmdViewModel();
                case DataType.Os4:
                    return new OctetString4ViewModel();
                case DataType.Os8:
                    return new OctetString8ViewModel();
                case DataType.Os16:
                    return new OctetString16ViewModel();
                case DataType.Os24:
                    return new OctetString24ViewModel();
                case DataType.Os32:
                    return new OctetString32ViewModel();
                case DataType.Os48:
                    return new OctetString48ViewModel();
                case DataType.Os64:
                    return new OctetString64ViewModel();
                case DataType.Os128:
                    return new OctetString128ViewModel();
                case DataType.Bs16:
                    return new BitString16ViewModel();
                case DataType.Bs32:
                    return new BitString32ViewModel();
                case DataType.Bs64:
                    return new BitString64ViewModel();
                case DataType.Mmss01:
                    return new MmssViewModel();
                case DataType.Ewc:
                    return new EwcViewModel();
                case DataType.Decimal:
                    return new DecimalViewModel();
                case DataType.Float:
                    return new FloatViewModel();
                case DataType.IPv4:
                    return new Ipv4ViewModel();
                // Values without a case throw here as in Create(DataType), but this switch also
                // covers I32 and U32.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Chooses the control from the runtime type of an existing view model and hands that same
        /// instance to the new control instead of building another. Tests run top to bottom and the
        /// first match returns, so if one listed class derives from another listed later, the
        /// earlier test decides; keep that in mind when reordering. A null argument fails every is
        /// test and ends in the InvalidOperationException.
        /// </summary>
        public static BaseUserControl Create(BaseViewModel viewModel)
        {
            // Tested first; this is the type GetViewModel returns for every integer data type and
            // for Percentage and Decimal, so all of them end up with DecimalUserControl.
            if (viewModel is DecimalViewModel decimalViewModel)
            {
                return new DecimalUserControl() {ViewModel = viewModel};
            }

            // Int8ViewModel and UInt8ViewModel are accepted here, though neither DataType method
            // in this class creates them.
            if (viewModel is Int8ViewModel int8ViewModel)
            {
                return new Int8IntegerUserControl() {ViewModel = viewModel};
            }

            if (viewModel is UInt8ViewModel uInt8ViewModel)
            {
                return new UInt8IntegerUserControl() {ViewModel = viewModel};
            }

            // These four are the view models Create(DataType) builds for Int8, U8, I16 and U16, so
            // such a view model maps back to the same control class it was first paired with.
            if (viewModel is Int16ViewModel int16ViewModel)
            {
                return new Int16IntegerUserControl() {ViewModel = viewModel};
            }

            if (viewModel is UInt16ViewModel uInt16ViewModel)
            {
                return new UInt16IntegerUserControl() {ViewModel = viewModel};
            }

            if (viewModel is Int32ViewModel int32ViewModel)
            {
                return new Int32IntegerUserControl() {ViewModel = viewModel};
            }

            if (viewModel is UInt32ViewModel uInt32ViewModel)
            {
                return new UInt32IntegerUserControl() {ViewModel = viewModel};
            }

            // Each string length is matched to the control with the same length suffix, mirroring
            // the string cases of Create(DataType).
            if (viewModel is String10ViewModel stringS10ViewModel)
            {
                return new StringS10UserControl() {ViewModel = viewModel};
            }

            if (viewModel is String20ViewModel stringS20ViewModel)
            {
                return new StringS20UserControl() {ViewModel = viewModel};
            }

            if (viewModel is String30ViewModel stringS30ViewModel)
            {
                return new StringS30UserControl() {ViewModel = viewModel};
            }

            if (viewModel is String40ViewModel stringS40ViewModel)
            {
                return new StringS40UserControl() {ViewModel = viewModel};
            }

            if (viewModel is BooleanViewModel booleanViewModel)
            {
                return new BooleanUserControl() {ViewModel = viewModel};
            }

            // Any EnumViewModel gets EnumUserControl, whatever EnumerationType it was built with,
            // since the test checks only the class.
            if (viewModel is EnumViewModel enumViewModel)
            {
                return new EnumUserControl() {ViewModel = viewModel};
            }

            if (viewModel is DrvCmdViewModel drvCmdViewModel)
            {
                return new DrvCmdUserControl() {ViewModel = viewModel};
            }

            // Octet string sizes each need their own test; a new size needs a case in both
            // DataType switches and a test here, or one of the three methods throws for it.
            if (viewModel is OctetString4ViewModel octetString4ViewModel)
            {
                return new OctetString4UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString8ViewModel octetString8ViewModel)
            {
                return new OctetString8UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString16ViewModel octetString16ViewModel)
            {
                return new OctetString16UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString24ViewModel octetString24ViewModel)
            {
                return new OctetString24UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString32ViewModel octetString32ViewModel)
            {
                return new OctetString32UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString48ViewModel octetString48ViewModel)
            {
                return new OctetString48UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString64ViewModel octetString64ViewModel)
            {
                return new OctetString64UserControl() {ViewModel = viewModel};
            }

            if (viewModel is OctetString128ViewModel octetString128ViewModel)
            {
                return new OctetString128UserControl() {ViewModel = viewModel};
            }

            // Bit string view models map to controls of the same size, as in Create(DataType).
            if (viewModel is BitString16ViewModel bitString16ViewModel)
            {
                return new BitString16UserControl() {ViewModel = viewModel};
            }

            if (viewModel is BitString32ViewModel bitString32ViewModel)
            {
                return new BitString32UserControl() {ViewModel = viewModel};
            }

            if (viewModel is BitString64ViewModel bitString64ViewModel)
            {
                return new BitString64UserControl() {ViewModel = viewModel};
            }

            if (viewModel is MmssViewModel mmssViewModel)
            {
                return new MmssUserControl() {ViewModel = viewModel};
            }

            if (viewModel is EwcViewModel ewcViewModel)
            {
                return new EwcUserControl() {ViewModel = viewModel};
            }

            // Float comes after every other listed type, so it is reached only when all earlier
            // tests fail.
            if (viewModel is FloatViewModel floatViewModel)
            {
                return new FloatUserControl() {ViewModel = viewModel};
            }

            if (viewModel is Ipv4ViewModel ipv4ViewModel)
            {
                return new Ipv4UserControl() {ViewModel = viewModel};
            }

            // Reached for null or for any BaseViewModel subtype not tested above; the message does
            // not name the type, so callers must log the argument themselves to tell which one
            // failed.
            throw new InvalidOperationException("Invalid type");
        }
    }
}
