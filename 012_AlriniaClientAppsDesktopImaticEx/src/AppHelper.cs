using System;
using System.Threading;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3
{
    /// <summary>
    /// Helpers for the application start, before the main window exists.
    /// </summary>
    internal static class AppHelper
    {
        /// <summary>
        /// Shows an error message on its own STA thread, so it appears even while the UI thread is
        /// busy starting up, and blocks the caller until it is closed. action, when given, runs
        /// after the message has been closed (for example to delete a broken file).
        /// </summary>
        public static void ShowStartupMessageInSeparateThread(string message, Action action = null)
        {
            var messageThread = new Thread(() =>
            {
                MessageBox.Show(message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                action?.Invoke();
            })
            {
                Name = "MsgBoxThread",
                IsBackground = false
            };

            // MessageBox needs an STA thread.
            messageThread.SetApartmentState(ApartmentState.STA);
            messageThread.Start();
            messageThread.Join();
        }
    }
}
