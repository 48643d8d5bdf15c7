using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Interaction logic for ProgressWindow.xaml
    /// </summary>
    public partial class ProgressWindow : BaseWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressWindow"/> class.
        /// </summary>
        public ProgressWindow()
        {
            // A plain BaseWindow, so it has no Alt+right-click translation feedback.
            InitializeComponent();
        }
    }
}
