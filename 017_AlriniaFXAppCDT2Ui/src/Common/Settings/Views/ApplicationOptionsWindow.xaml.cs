/*
 * Code-behind for the application options window, deriving from CDT2WindowBase; its constructor
 * only loads the content defined in XAML through InitializeComponent.
 */
namespace Alrinia.FX.App.CDT2.Ui.Common.Settings.Views
{
    using Alrinia.FX.App.CDT2.Ui.Common.Ui;
    using Alrinia.FX.App.Common.Ui;
    using DevExpress.Xpf.Core;
    using System.Windows.Controls;
    using XCToolkit = Xceed.Wpf.Toolkit;

    /// <summary>
    /// Interaktionslogik für ApplicationOptionsWindow.xaml
    /// </summary>
    public partial class ApplicationOptionsWindow : CDT2WindowBase
    {
        public ApplicationOptionsWindow()
        {
            InitializeComponent();
        }
    }
}
