/*
 * Code-behind for the remote control window; after building its XAML content, it hides the
 * minimize and maximize buttons once the window has loaded.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using System.Windows;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven.RemoteControl
{
    /// <summary>
    /// Interaction logic for RemoteControlWindowSeven.xaml
    /// </summary>
    public partial class RemoteControlWindowSeven : BaseWindow
    {
        public RemoteControlWindowSeven()
        {
            InitializeComponent();
            Loaded += (sender, args) => { WindowHelper.HideMinimizeAndMaximizeButtons(this);  };
        }
    }
}
