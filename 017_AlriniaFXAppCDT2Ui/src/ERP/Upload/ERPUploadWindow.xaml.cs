/*
 * Code-behind for the ERP upload window that only loads its XAML-defined content.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Upload;

public partial class ERPUploadWindow : CDT2WindowBase
{
    public ERPUploadWindow()
    {
        InitializeComponent();
    }
}
