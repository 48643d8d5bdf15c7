/*
 * Shows a print preview of a DevExpress link at the given zoom, 0.5 by default, and makes a
 * resource-based localizer the active one for DevExpress printing strings, a static setting that
 * affects the whole process.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Printing;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing
{
    /// <summary>
    /// Interaction logic for PrintPreviewDialog.xaml
    /// </summary>
    public partial class PrintPreviewDialog
    {
        public PrintPreviewDialog(LinkBase link, double zoomFactor = 0.5)
        {
            InitializeComponent();
            DocumentPreviewControl.DocumentSource = link;
            DocumentPreviewControl.ZoomFactor = zoomFactor;
            XtraLocalizer<PrintingStringId>.Active = new PrintingResXLocalizer();
        }
    }
}
