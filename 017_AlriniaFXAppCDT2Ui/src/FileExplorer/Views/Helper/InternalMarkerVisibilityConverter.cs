/*
 * One-way WPF converter that maps a DevExpress DropPosition to a visibility for a drop marker.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views.Helper
{
    public class InternalMarkerVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Null and every position except After give Collapsed. A non-null value must be a
        /// DropPosition, or the cast throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //only on after
            return value != null && (DropPosition) value == DropPosition.After ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Binding back is not supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
