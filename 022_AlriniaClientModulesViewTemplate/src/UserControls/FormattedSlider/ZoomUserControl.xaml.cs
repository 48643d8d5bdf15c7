/*
 * Hosts a zoom slider whose double-click resets the shared view scale to 1.0.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Settings;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.FormattedSlider
{
    /// <summary>
    /// Interaction logic for ZoomUserControl.xaml
    /// </summary>
    public partial class ZoomUserControl : UserControl
    {
        public ZoomUserControl()
        {
            InitializeComponent();
        }

        private void ScaleSlider_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The reset is written to the shared ApplicationWideSettings instance, not to the
            // slider's own value.
            ApplicationWideSettings.Instance.ViewScale = 1.0;
        }
    }
}
