/*
 * Turns a data object value's state into the status text shown for it, as a multi-binding
 * converter that XAML can use inline as a markup extension. An error state returns the object's
 * last write error. Otherwise the text reports either unsent changes or no error, with a
 * subscribed suffix added when the value is subscribed to the device.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Converter
{
    public class ValueStateToTextConverter : MarkupExtension, IMultiValueConverter
    {
        public object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Expects four bindings in this order: state, subscribed flag, unsent changes flag,
            // data object. A missing or not yet set value counts as absent.
            var valueState = values.Length > 0 ? values[0] as ReadWriteState? : null;
            var isSubscribedToDevice = (values.Length > 1 ? values[1] as bool? : null) ?? false;
            var hasChangesButNotSentYet = (values.Length > 2 ? values[2] as bool? : null) ?? false;
            var dataObject = values.Length > 3 ? values[3] as DataObject : null;

            var appendix = string.Empty;

            // Error is checked first, so an error text never gets the subscribed suffix, and a
            // missing data object yields null.
            if (valueState == ReadWriteState.Error)
            {
                return dataObject?.LastWriteError;
            }

            if (isSubscribedToDevice)
            {
                appendix = " (" + SoftwareTexts.T_ValueStateToTextConverter_Subscribed + ")";
            }

            if (hasChangesButNotSentYet)
            {
                return SoftwareTexts.T_ValueStateToTextConverter_ValueIsChangedButNotTransferredToActuatorYet + appendix;
            }

            // For example, subscribed with no unsent changes gives the no-error text followed by "
            // (" plus the subscribed text plus ")".
            return SoftwareTexts.T_ServiceError_NoErrorOccured + appendix;
        }

        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returning itself lets XAML use the converter directly, without declaring it as a
        /// resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
