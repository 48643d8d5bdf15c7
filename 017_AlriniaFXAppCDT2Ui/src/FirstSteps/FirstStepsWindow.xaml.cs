/*
 * Shows an embedded web page in a WebView2 control. Loading the window starts the browser core,
 * and when that finishes the control navigates to the address from the FirstStepsWindowViewModel
 * data context. Closing stops and disposes the control, and link requests are handed to the shell.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.FX.App.CDT2.Ui.FirstSteps
{
    /// <summary>
    /// Interaction logic for FirstStepsWindow.xaml
    /// </summary>
    public partial class FirstStepsWindow : CDT2WindowBase
    {
        public FirstStepsWindow()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Closing += OnClosing;

            // Subscribed before OnLoaded starts the core, so the completion event cannot be
            // missed.
            WebView2.CoreWebView2InitializationCompleted += Webview_CoreWebView2InitializationCompleted;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Startup failures are swallowed, leaving the control blank rather than escaping
                // an async void handler.
                await WebView2.EnsureCoreWebView2Async();
            }
            catch (Exception)
            {
            }
        }

        private void Webview_CoreWebView2InitializationCompleted(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
        {
            // With any other data context no page is loaded.
            if (DataContext is FirstStepsWindowViewModel viewModel)
            {
                try
                {
                    // A null or malformed address makes the Uri constructor throw, which the catch
                    // absorbs.
                    WebView2.Source = new Uri(viewModel.FirstStepsEmbedUrl);
                }
                catch (Exception)
                {
                }
            }
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // Unsubscribing first keeps this cleanup from running twice.
            Closing -= OnClosing;

            try
            {
                if (WebView2.IsInitialized)
                {
                    WebView2.Stop();
                }

                WebView2.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // UseShellExecute lets the operating system choose the program that opens the
                // address.
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(this, ex);
            }
        }
    }
}
