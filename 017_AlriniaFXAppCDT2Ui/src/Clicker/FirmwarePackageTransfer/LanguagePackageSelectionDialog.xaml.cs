/*
 * Code-behind for the language package selection window, whose constructor only loads the XAML
 * layout through InitializeComponent.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    /// <summary>
    /// Interaktionslogik für LanguagePackageSelectionDialog.xaml
    /// </summary>
    public partial class LanguagePackageSelectionDialog : CDT2WindowBase
    {
        public LanguagePackageSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
