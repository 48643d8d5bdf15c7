using System;
using System.Globalization;
using System.Reactive.Linq;
using System.Windows.Data;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorInfo;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.StatusInterface
{
    /// <summary>
    /// Turns a port's value stream (digital value, analog value or unit) into an item whose Value
    /// shows the latest value as text, so the status interface template can bind it.
    /// </summary>
    public class PortValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            IObservable<bool?> digital => new InfoItemViewModel(digital.Select(x => x?.ToString())),
            IObservable<decimal?> analog => new InfoItemViewModel(analog.Select(x => x?.ToString())),
            IObservable<string> text => new InfoItemViewModel(text),
            _ => null
        };

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
