/*
 * Multi-binding converter that shows the progress information only while it is enabled and the
 * configuration file transfer has not finished. It returns Collapsed for any other case, including
 * a wrong number of values. It works in one direction only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    public class ProgressInfoVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 2)  // [ShowProgressInformation, IsConfigFileTransferFinished]
                return Visibility.Collapsed;

            // A value that is not a bool, such as an unset binding, counts as false.
            var showProgressInformation = (values[0] as bool?) ?? false;
            var isConfigFileTransferFinished = (values[1] as bool?) ?? false;

            if (showProgressInformation && !isConfigFileTransferFinished)
                return Visibility.Visible;

            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Converting back from Visibility is not supported.
            throw new NotSupportedException();
        }
    }
}
