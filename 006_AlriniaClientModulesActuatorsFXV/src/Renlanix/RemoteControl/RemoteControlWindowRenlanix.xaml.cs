/*
 * Code-behind for the Renlanix remote-control window that loads its XAML layout and hides the
 * minimize and maximize buttons.
 */
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl
{
    public partial class RemoteControlWindowRenlanix : BaseWindow
    {
        #region Constructors

        public RemoteControlWindowRenlanix()
        {
            InitializeComponent();
            // The helper runs from the Loaded handler rather than directly in the constructor.
            Loaded += (sender, args) => WindowHelper.HideMinimizeAndMaximizeButtons(this);
        }

        #endregion Constructors
    }
}
