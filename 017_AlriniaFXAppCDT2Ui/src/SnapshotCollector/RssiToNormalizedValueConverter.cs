/*
 * Maps a nullable RSSI in dBm to a non-negative number for binding by adding 90 and clamping at
 * zero; a null value also gives 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector;

public class RssiToNormalizedValueConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        /*
         * -128, very poor
         *  -81, poor
         *  -76, fair
         *  -71, good
         *  -66, very good
         *  -51, excellent
         */
        var rssi = (short?)value;

        if (rssi is null)
        {
            return 0;
        }

        // For example, -66 gives 24 and -51 gives 39, while -90 or lower clamps to 0.
        var normalized = rssi + 90;
        if (normalized < 0)
        {
            normalized = 0;
        }

        return normalized;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
