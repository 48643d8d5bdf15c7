/*
 * Code-behind for the remote-control window: its Closed handler unhooks itself and then disposes
 * the four drive-command and switch user controls the window hosts.
 */
using System;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

// ReSharper disable once CheckNamespace
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl
{
    public partial class RemoteControlWindow : CDT2WindowBase
    {
        #region Constructors

        public RemoteControlWindow()
        {
            InitializeComponent();
            Closed += OnRemoteControlWindowClosed;
        }

        private void OnRemoteControlWindowClosed(object sender, EventArgs e)
        {
            Closed -= OnRemoteControlWindowClosed;
            DriveCommandUserControlAc2.Dispose();
            DriveCommandUserControlProfox.Dispose();
            DriveCommandUserControlSgxMec3.Dispose();
            TigronSwitchUserControl.Dispose();
        }

        #endregion
    }
}
