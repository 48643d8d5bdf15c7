using System;
using System.Windows;

namespace Alrinia.FX.App.Common.Ui.Window.Layout
{
    /// <summary>
    /// Stored place, size and state of one window, found again by the window's Name.
    /// </summary>
    [Serializable]
    public class WindowLayout
    {
        public string Name { get; set; }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public WindowState WindowState { get; set; }
    }
}
