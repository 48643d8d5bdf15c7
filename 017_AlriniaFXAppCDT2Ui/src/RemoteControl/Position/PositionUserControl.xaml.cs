/*
 * Code-behind for the position view; the constructor only loads the XAML markup, with no logic of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Position
{
    /// <summary>
    /// Interaction logic for PositionUserControl.xaml
    /// </summary>
    public partial class PositionUserControl : UserControl
    {
        public PositionUserControl()
        {
            InitializeComponent();
        }
    }
}
