using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Alrinia.FX.App.Common.Ui.Window.Layout
{
    /// <summary>
    /// Keeps the layouts of named windows: Load puts a window at its stored place, Save stores its
    /// current place; GetLayouts hands the collected layouts back for the settings.
    /// </summary>
    public class WindowLayoutManager
    {
        private readonly Dictionary<string, WindowLayout> _layouts = new Dictionary<string, WindowLayout>();

        /// <summary>
        /// Takes over the layouts stored in the settings (null means none stored yet).
        /// </summary>
        public void Init(WindowLayouts windowLayouts)
        {
            _layouts.Clear();
            if (windowLayouts?.Layouts == null)
            {
                return;
            }

            foreach (var layout in windowLayouts.Layouts.Where(x => !string.IsNullOrEmpty(x?.Name)))
            {
                _layouts[layout.Name] = layout;
            }
        }

        /// <summary>
        /// Restores the stored layout of the window named window.Name. With keepOnScreen a stored place
        /// lying outside the current virtual screen (for example a detached monitor) is not used, only the size.
        /// </summary>
        public void Load(System.Windows.Window window, bool keepOnScreen)
        {
            if (window == null || string.IsNullOrEmpty(window.Name) || !_layouts.TryGetValue(window.Name, out var layout))
            {
                return;
            }

            if (layout.Width > 0 && layout.Height > 0)
            {
                window.Width = layout.Width;
                window.Height = layout.Height;
            }

            var onScreen = layout.Left >= SystemParameters.VirtualScreenLeft &&
                           layout.Top >= SystemParameters.VirtualScreenTop &&
                           layout.Left + Math.Min(layout.Width, 50) <= SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth &&
                           layout.Top + Math.Min(layout.Height, 50) <= SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight;
            if (!keepOnScreen || onScreen)
            {
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = layout.Left;
                window.Top = layout.Top;
            }

            // A minimized window is restored as normal, so it does not open invisible.
            window.WindowState = layout.WindowState == WindowState.Minimized ? WindowState.Normal : layout.WindowState;
        }

        /// <summary>
        /// Stores the window's place under its Name; a maximized window keeps its normal bounds.
        /// </summary>
        public void Save(System.Windows.Window window)
        {
            if (window == null || string.IsNullOrEmpty(window.Name))
            {
                return;
            }

            var bounds = window.WindowState == WindowState.Normal
                ? new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight)
                : window.RestoreBounds;
            if (bounds.IsEmpty)
            {
                return;
            }

            _layouts[window.Name] = new WindowLayout
            {
                Name = window.Name,
                Left = bounds.Left,
                Top = bounds.Top,
                Width = bounds.Width,
                Height = bounds.Height,
                WindowState = window.WindowState
            };
        }

        /// <summary>
        /// All layouts collected so far, ready to be stored in the settings.
        /// </summary>
        public WindowLayouts GetLayouts()
        {
            return new WindowLayouts { Layouts = _layouts.Values.ToList() };
        }
    }
}
