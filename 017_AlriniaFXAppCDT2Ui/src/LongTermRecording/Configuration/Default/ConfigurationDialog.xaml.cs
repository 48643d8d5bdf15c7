/*
 * Window based on BaseWindow whose code-behind only loads the content declared in its XAML.
 */
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration.Default;

public partial class ConfigurationDialog: BaseWindow
{
    public ConfigurationDialog()
    {
        this.InitializeComponent();
    }
}
