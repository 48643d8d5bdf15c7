/*
 * Code-behind that only loads the rules editor window's XAML.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Views;

public partial class KPIRulesEditorWindow : CDT2WindowBase
{
    public KPIRulesEditorWindow()
    {
        InitializeComponent();
    }
}
