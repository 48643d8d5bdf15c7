using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.ResetOpMaintenanceData
{
	/// <summary>
	/// Interaction logic for ResetOpMaintenanceDataDialog.xaml
	/// </summary>
	/// <inheritdoc cref="CDT2WindowBase"/>
	public partial class ResetOpMaintenanceDataDialog : CDT2WindowBase
	{
		public ResetOpMaintenanceDataDialog()
		{
			// All window behaviour beyond the XAML markup comes from CDT2WindowBase.
			InitializeComponent();
		}
	}
}
