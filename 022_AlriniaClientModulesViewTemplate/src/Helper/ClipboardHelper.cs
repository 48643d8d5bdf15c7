/*
 * Wraps WPF clipboard calls so that the setters catch any exception. When a window is passed, the
 * exception is shown in an error message box over that window; otherwise it is dropped silently.
 * Reading text is not wrapped, so its exceptions reach the caller.
 */
using System;
using System.Windows;
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using System.Windows.Media.Imaging;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    public static class ClipboardHelper
    {
        public static void SetText(string text, TextDataFormat textDataFormat, Window currentView = null)
        {
            try
            {
                System.Windows.Clipboard.SetText(text, textDataFormat);
            }
            catch (Exception ex)
            {
                if (currentView != null)
                    MessageBoxEx.ShowError(currentView, ex);
            }
        }

        public static string GetText()
        {
            // Reads the plain Text format only. Clipboard.GetText returns an empty string when no
            // text is present.
            var text = System.Windows.Clipboard.GetText(TextDataFormat.Text);

            return text;
        }

        public static void SetDataObject(string text, Window currentView = null)
        {
            try
            {
                System.Windows.Clipboard.SetDataObject(text);                
            }
            catch (Exception ex)
            {
                if (currentView != null)
                    MessageBoxEx.ShowError(currentView, ex);
            }
            
        }
        public static void SetImage(BitmapSource image, Window currentView = null)
        {
            try
            {
                System.Windows.Clipboard.SetImage(image);
            }
            catch (Exception ex)
            {
                if (currentView != null)
                    MessageBoxEx.ShowError(currentView, ex);
            }
            
        }
    }
}
