using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    /// <summary>
    /// Opens windows with their view models and keeps modeless windows by key, so a second request
    /// for the same key brings the open window to the front instead of opening another.
    /// </summary>
    public static class WindowHelper
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_MINIMIZEBOX = 0x00020000;

        [DllImport("user32.dll", SetLastError = true)] private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")] private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private static readonly Dictionary<string, Window> OpenWindows = new Dictionary<string, Window>();

        /// <summary>
        /// Removes the minimize and maximize boxes from the title bar; needs the window's handle,
        /// so call it once the window is loaded.
        /// </summary>
        public static void HideMinimizeAndMaximizeButtons(Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }

        /// <summary>
        /// True while the window runs inside ShowDialog (WPF's private _showingAsDialog flag).
        /// </summary>
        public static bool IsModal(this Window window)
        {
            var field = typeof(Window).GetField("_showingAsDialog", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null && (bool)field.GetValue(window);
        }

        /// <summary>
        /// Shows the window modally over owner with viewModel as DataContext (an IView view model
        /// gets the window as its View). Returns true when the dialog closed with DialogResult true.
        /// </summary>
        public static bool ShowWindowModal(Window owner, Window window, object viewModel = null, string key = null)
        {
            Prepare(owner, window, viewModel);
            if (!string.IsNullOrEmpty(key))
            {
                Register(key, window);
            }

            return window.ShowDialog() == true;
        }

        /// <summary>
        /// As ShowWindowModal, started after the dispatcher has yielded once, so the caller's
        /// current work completes first.
        /// </summary>
        public static async Task<bool> ShowWindowModalAsync(Window owner, Window window, object viewModel = null, string key = null)
        {
            await Dispatcher.Yield(DispatcherPriority.Background);
            return ShowWindowModal(owner, window, viewModel, key);
        }

        /// <summary>
        /// Shows the window modeless. With a key, it is kept until closed; onClosed runs after it
        /// has closed.
        /// </summary>
        public static void ShowWindow(Window owner, Window window, object viewModel = null, string key = null, Action onClosed = null)
        {
            Prepare(owner, window, viewModel);
            if (!string.IsNullOrEmpty(key))
            {
                Register(key, window);
            }

            if (onClosed != null)
            {
                window.Closed += (sender, args) => onClosed();
            }

            window.Show();
        }

        public static bool IsOpen(string key) => key != null && OpenWindows.ContainsKey(key);

        /// <summary>
        /// Activates the window open under key; false when none is open.
        /// </summary>
        public static bool BringToFrontIfOpen(string key)
        {
            if (key == null || !OpenWindows.TryGetValue(key, out var window))
            {
                return false;
            }

            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }

            window.Show();
            window.Activate();
            return true;
        }

        /// <summary>
        /// DataContext of the window open under key, or null.
        /// </summary>
        public static object GetViewModel(string key) =>
            key != null && OpenWindows.TryGetValue(key, out var window) ? window.DataContext : null;

        public static void CloseWindow(string key)
        {
            if (key != null && OpenWindows.TryGetValue(key, out var window))
            {
                window.Close();
            }
        }

        /// <summary>
        /// Hides every window open under a key.
        /// </summary>
        public static void HideAllWindows()
        {
            foreach (var window in OpenWindows.Values.ToList())
            {
                window.Hide();
            }
        }

        private static void Prepare(Window owner, Window window, object viewModel)
        {
            if (owner != null && !ReferenceEquals(owner, window) && owner.IsLoaded)
            {
                window.Owner = owner;
            }

            if (viewModel != null)
            {
                if (viewModel is IView view)
                {
                    view.View = window;
                }

                window.DataContext = viewModel;
            }
        }

        private static void Register(string key, Window window)
        {
            OpenWindows[key] = window;
            window.Closed += (sender, args) =>
            {
                if (OpenWindows.TryGetValue(key, out var registered) && ReferenceEquals(registered, window))
                {
                    OpenWindows.Remove(key);
                }
            };
        }
    }
}
