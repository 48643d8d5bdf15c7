/*
 * Code-behind for the compatibility editor view. Once loaded, it takes its DataContext as the view
 * model and hands it the owning window. It then forwards product-variant combo-box selections to
 * that view model.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.General.Actuator;
using DevExpress.Xpf.Editors;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public partial class FirmwareCompatibilityEditor : UserControl
    {
        private FirmwareCompatibilityEditorViewModel _vm;

        public FirmwareCompatibilityEditor()
        {
            InitializeComponent();
            Loaded += (sender, args) =>
            {
                // The cast throws unless the DataContext is a
                // FirmwareCompatibilityEditorViewModel.
                _vm = (FirmwareCompatibilityEditorViewModel)DataContext;
                _vm.View = Window.GetWindow(this);
            };
        }

        private void LookUpEditBase_OnSelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (ProductVariantCb.SelectedItem is ValueDisplayItem<ProductVariant> newSelectedPv)
            {
                // _vm is set only in Loaded, so a selection change before that is ignored.
                _vm?.RequestProductVariantChange(newSelectedPv.Value);
            }
        }
    }
}
