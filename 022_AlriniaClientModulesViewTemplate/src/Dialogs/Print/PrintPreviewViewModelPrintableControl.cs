using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Print
{
    /// <summary>
    /// View model of PrintPreviewWindow: previews the rows of a grid view, with the default print
    /// header and footer filled from the context.
    /// </summary>
    public class PrintPreviewViewModelPrintableControl
    {
        public PrintPreviewViewModelPrintableControl(PrintPreviewContext context, DataViewBase view)
        {
            Context = context;
            var data = new PrintReportDataContext
            {
                Header = context?.HeaderTitle,
                DeviceType = context?.DeviceType,
                SerialNumber = context?.SerialNumber,
                CommissioningNumber = context?.OrderNumber
            };
            var link = new PrintableControlLink(view)
            {
                DocumentName = context?.HeaderTitle ?? string.Empty,
                PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4,
                Landscape = true,
                Margins = new System.Drawing.Printing.Margins(PrintOut.MARGIN_RIGHT_LEFT, PrintOut.MARGIN_RIGHT_LEFT, PrintOut.MARGIN_TOP, PrintOut.MARGIN_BOTTOM),
                PageHeaderData = data,
                PageFooterData = data,
                PageHeaderTemplate = PrintingResourceProvider.GetResource("DefaultPrintOutHeader") as DataTemplate,
                PageFooterTemplate = PrintingResourceProvider.GetResource("DefaultPrintOutFooter") as DataTemplate
            };
            if (link.PageFooterTemplate != null)
            {
                link.PageFooterTemplate.Resources[@"PagerFormat"] = SoftwareTexts.T_Ausdruck_Page_1030 + @" {0} " + SoftwareTexts.T_Ausdruck_Of_1031 + @" {1}";
            }
            Link = link;
        }

        public PrintPreviewContext Context { get; }

        /// <summary>The link shown by the preview window.</summary>
        public LinkBase Link { get; }

        public string Title => SoftwareTexts.T_PrintPreviewDialog_ShowPrintPreview;
    }
}
