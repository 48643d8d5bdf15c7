using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.LoadingIndicator
{
    /// <summary>
    /// Busy animation of the busy layers: an indeterminate progress bar whose width the layers set.
    /// </summary>
    public class LoadingIndicator : System.Windows.Controls.ProgressBar
    {
        public LoadingIndicator()
        {
            IsIndeterminate = true;
            Height = 6;
            Width = 30;
        }
    }
}
