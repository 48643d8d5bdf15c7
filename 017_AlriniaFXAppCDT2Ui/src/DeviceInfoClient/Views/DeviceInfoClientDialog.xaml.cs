/*
 * Code-behind whose constructor only builds the dialog from its XAML through InitializeComponent;
 * it adds no logic of its own.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views
{
    /// <summary>
    /// Interaction logic for DeviceInfoClientDialog.xaml
    /// </summary>
    public partial class DeviceInfoClientDialog
    {
        #region Constructor

        public DeviceInfoClientDialog()
        {
            InitializeComponent();
        }

        #endregion
    }
}
