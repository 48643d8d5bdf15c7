/*
 * Binding converter that returns true only when the bound value is an ImaticActuator whose
 * communication manager is the protobuf implementation; ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Converter
{
    public class IsProtobufCommunicationManagerActiveConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var actuator = value as ImaticActuator;

            // A null or non-Imatic value leaves actuator null, which never matches the type test,
            // so the result is false.
            return actuator?.CommunicationManager is ImaticProtobufCommunicationManager;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
