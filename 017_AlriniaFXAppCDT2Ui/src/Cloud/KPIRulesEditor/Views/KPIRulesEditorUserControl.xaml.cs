/*
 * Code-behind that only loads the rules editor control's XAML.
 */
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Views;

public partial class KPIRulesEditorUserControl : UserControl
{
    public KPIRulesEditorUserControl()
    {
        InitializeComponent();
    }
}
