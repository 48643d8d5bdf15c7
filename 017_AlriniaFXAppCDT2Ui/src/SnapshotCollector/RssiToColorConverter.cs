using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector;

public class RssiToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The value must be a short or null; any other boxed type makes this cast throw.
        return RssiToColor((short?)value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Display only; binding back always throws.
        throw new NotImplementedException();
    }

    /// <summary>
    /// Each call returns a new brush, so callers never share one instance.
    /// </summary>
    public static SolidColorBrush RssiToColor(short? rssi)
    {
        // rssi is the connection quality in dBm

        // signal is below a certain noise level, no meaningful connection can be established
        if (rssi is null)
        {
            return new SolidColorBrush(Colors.Gray);
        }

        // [-128,...,-81]  very poor:   red
        // [-80,...,-76]   poor:        red-orange
        // [-75,...,-71]   fair:        orange
        // [-70,...,-66]   good:        yellow
        // [-65,...,-51]   very good:   yellow-green
        // [-50,...,...]   excellent:   green
        if (rssi < -80)
        {
            // The checks run from lowest up and each uses "<", so a boundary value such as -80
            // falls into the next band.
            return new SolidColorBrush(Colors.Red);
        }
        if (rssi < -75)
        {
            return new SolidColorBrush(Colors.OrangeRed);
        }
        if (rssi < -70)
        {
            return new SolidColorBrush(Colors.Orange);
        }
        if (rssi < -65)
        {
            return new SolidColorBrush(Colors.Yellow);
        }
        if (rssi < -50)
        {
            return new SolidColorBrush(Colors.GreenYellow);
        }
        // Anything from -50 upward, including positive values, ends here.
        return new SolidColorBrush(Colors.LimeGreen);
    }
}
