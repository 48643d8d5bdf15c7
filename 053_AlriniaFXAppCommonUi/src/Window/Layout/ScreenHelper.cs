using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Alrinia.FX.App.Common.Ui.Window.Layout
{
    /// <summary>
    /// The monitor a window is shown on, with its bounds and working area in device pixels.
    /// </summary>
    public class ScreenHelper
    {
        private const int MonitorDefaultToNearest = 2;

        public Rect Bounds { get; private set; }

        public Rect WorkingArea { get; private set; }

        public bool IsPrimary { get; private set; }

        /// <summary>
        /// The monitor nearest to the window (the primary one when the window has no handle yet).
        /// </summary>
        public static ScreenHelper GetScreenFrom(System.Windows.Window window)
        {
            var handle = window == null ? IntPtr.Zero : new WindowInteropHelper(window).Handle;
            var monitor = handle == IntPtr.Zero
                ? MonitorFromPoint(new POINT(), MonitorDefaultToNearest)
                : MonitorFromWindow(handle, MonitorDefaultToNearest);

            var info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
            if (!GetMonitorInfo(monitor, ref info))
            {
                throw new InvalidOperationException("The monitor information could not be read.");
            }

            return new ScreenHelper
            {
                Bounds = info.rcMonitor.ToRect(),
                WorkingArea = info.rcWork.ToRect(),
                IsPrimary = (info.dwFlags & 1) != 0
            };
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public Rect ToRect() => new Rect(Left, Top, Right - Left, Bottom - Top);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MONITORINFO
        {
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromWindow(IntPtr hwnd, int dwFlags);

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromPoint(POINT pt, int dwFlags);

        [DllImport("user32.dll")]
        private static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO lpmi);
    }
}
