/*
 * Code-behind for the reset-password window: the constructor builds the XAML-defined content
 * through InitializeComponent, and the class adds nothing to CDT2WindowBase.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Xceed.Wpf.Toolkit;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    /// <summary>
    /// Interaktionslogik für ResetPasswordWindow.xaml
    /// </summary>
    public partial class ResetPasswordWindow : CDT2WindowBase
    {
        public ResetPasswordWindow()
        {
            this.InitializeComponent();
        }
    }
}
