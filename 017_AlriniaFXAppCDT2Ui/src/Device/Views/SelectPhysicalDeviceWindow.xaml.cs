/*
 * Window code-behind that only loads its XAML through InitializeComponent; it adds no logic beyond
 * what BaseWindow provides.
 */
using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views
{
    /// <summary>
    /// Interaction logic for SelectPhysicalDeviceWindow.xaml
    /// </summary>
    public partial class SelectPhysicalDeviceWindow : BaseWindow
    {
        public SelectPhysicalDeviceWindow()
        {
            InitializeComponent();
        }
    }
}
