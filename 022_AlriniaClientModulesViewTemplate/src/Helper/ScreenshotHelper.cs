/*
 * Copies a window's area of the screen, with the mouse cursor drawn in, into a GDI+ bitmap. The
 * rectangle from GetWindowRect is trimmed by fixed pixel amounts that differ between maximised and
 * normal windows before the screen pixels are copied. If the cursor is visible, it is drawn at its
 * screen position shifted by the same offsets. The caller owns the returned Bitmap and should
 * dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Point = System.Drawing.Point;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    public static class ScreenshotHelper
    {
        private const int CURSOR_SHOWING = 0x00000001;
        [StructLayout(LayoutKind.Sequential)]
        private struct CursorInfo
        {
            public int cbSize;
            public int flags;
            public IntPtr hCursor;
            public Point ptScreenPos;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorInfo(out CursorInfo pci);

        [DllImport("user32.dll")]
        private static extern bool DrawIcon(IntPtr hDC, int x, int y, IntPtr hIcon);
        public static Bitmap CaptureWindowWithCursor(Window window)
        {
            bool isWindowMaximized = window.WindowState == WindowState.Maximized;

            // Use this only after the window has a native handle, which happens once it has been
            // shown.
            IntPtr hWnd = new WindowInteropHelper(window).Handle;
            NativeMethods.GetWindowRect(hWnd, out var r);

            // For a normal window with Left 100, Right 900, Top 50 and Bottom 650, this gives
            // width 784 and height 591, copied from screen point (108, 51).
            int width = r.Right - r.Left - 16;
            int height = r.Bottom - r.Top;
            int additionalHeight;

            if (isWindowMaximized)
            {
                height -= 16;
                additionalHeight = 8;
            }
            else
            {
                height -= 9;
                additionalHeight = 1;
            }

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(r.Left + 8, r.Top + additionalHeight, 0, 0, new System.Drawing.Size(width, height), CopyPixelOperation.SourceCopy);

                CursorInfo cursorInfo = new CursorInfo
                {
                    cbSize = Marshal.SizeOf(typeof(CursorInfo))
                };

                // The cursor is drawn only when GetCursorInfo succeeds and its flags equal
                // CURSOR_SHOWING. Its position gets the same left and top offsets as the copy, so
                // it lands on the matching bitmap pixel.
                if (GetCursorInfo(out cursorInfo) && cursorInfo.flags == CURSOR_SHOWING)
                {
                    int cursorX = cursorInfo.ptScreenPos.X - r.Left - 8;
                    int cursorY = cursorInfo.ptScreenPos.Y - r.Top - additionalHeight;

                    // DrawIcon needs a GDI device context. ReleaseHdc must come before the
                    // Graphics object is used again or disposed.
                    IntPtr hdc = graphics.GetHdc();
                    DrawIcon(hdc, cursorX, cursorY, cursorInfo.hCursor);
                    graphics.ReleaseHdc(hdc);
                }
            }

            return bitmap;
        }
        private static class NativeMethods
        {
            [DllImport("user32.dll")]
            public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

            /// <summary>
            /// Receives the window's bounds in screen coordinates. The fields are in Left, Top,
            /// Right, Bottom order because the native call writes them in that order.
            /// </summary>
            public struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }
        }
    }
}
