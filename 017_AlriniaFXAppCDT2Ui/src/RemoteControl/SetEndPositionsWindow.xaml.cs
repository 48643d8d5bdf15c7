/*
 * Code-behind for the set-end-positions window: it hides the header content template, and on close
 * unhooks its Closed handler and disposes the three user controls it hosts.
 */
using System;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

// ReSharper disable once CheckNamespace
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl
{
    public partial class SetEndPositionsWindow : CDT2WindowBase
    {
        #region Constructors

        public SetEndPositionsWindow()
        {
            InitializeComponent();
            // Set after InitializeComponent so the window opens without the header template.
            HeaderContentTemplateVisibility = System.Windows.Visibility.Collapsed;
            Closed += OnRemoteControlWindowClosed;
        }

        private void OnRemoteControlWindowClosed(object sender, EventArgs e)
        {
            Closed -= OnRemoteControlWindowClosed;
            DriveCommandUserControlAc2.Dispose();
            DriveCommandUserControlProfox.Dispose();
            TigronSwitchUserControl.Dispose();
        }

        #endregion
    }
}
