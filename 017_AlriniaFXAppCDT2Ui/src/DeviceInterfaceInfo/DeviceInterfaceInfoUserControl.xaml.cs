/*
 * Code-behind for a user control that only loads its XAML and holds no logic of its own.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInterfaceInfo
{
	/// <summary>
	/// Interaction logic for DeviceInterfaceInfoUserControl.xaml
	/// </summary>
	public partial class DeviceInterfaceInfoUserControl : UserControl
	{
		public DeviceInterfaceInfoUserControl()
		{
			InitializeComponent();
		}
	}
}
