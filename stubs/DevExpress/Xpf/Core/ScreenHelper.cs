// Stand-in for DevExpress.Xpf.Core.Native: the screen's dots per inch.
using System.Windows;

namespace DevExpress.Xpf.Core.Native
{
    public static class ScreenHelper
    {
        /// <summary>Logical dots per inch of the screen (96 at 100% scaling).</summary>
        public static double CurrentDpi
        {
            get
            {
                var window = Application.Current?.MainWindow;
                return window == null ? 96.0 : 96.0 * System.Windows.Media.VisualTreeHelper.GetDpi(window).DpiScaleY;
            }
        }
    }
}
