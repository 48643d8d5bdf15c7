using System.Windows;

namespace Alrinia.FX.App.CDT.Settings.Connection.View
{
    /// <summary>
    /// Base of the small message windows (e.g. the fault reset request): a dialog sized to its
    /// content, centred on its owner, without minimise and maximise buttons and not in the task bar.
    /// </summary>
    public class MessageBoxViewBase : Window
    {
        public MessageBoxViewBase()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
        }
    }
}
