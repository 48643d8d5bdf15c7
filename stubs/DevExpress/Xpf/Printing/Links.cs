// Stand-in for DevExpress.Xpf.Printing: links that build a paged document (header, details, footer) and print it.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using DevExpress.Drawing.Printing;

namespace DevExpress.Xpf.Printing
{
    /// <summary>Data of a detail area, handed to the template as its Content.</summary>
    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(int detailIndex)
        {
            DetailIndex = detailIndex;
        }

        /// <summary>Index of the detail being made, 0 to DetailCount - 1.</summary>
        public int DetailIndex { get; }

        /// <summary>The data the detail template shows (bound as "Content").</summary>
        public object Data { get; set; }
    }

    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    /// <summary>What a detail template is bound to.</summary>
    public sealed class AreaContent
    {
        internal AreaContent(object content)
        {
            Content = content;
        }

        public object Content { get; }
    }

    public abstract class LinkBase
    {
        protected LinkBase(string documentName)
        {
            DocumentName = documentName ?? string.Empty;
        }

        /// <summary>Name of the document, also the print job's name.</summary>
        public string DocumentName { get; set; }

        public DXPaperKind PaperKind { get; set; } = DXPaperKind.A4;

        public bool Landscape { get; set; }

        /// <summary>Page margins in hundredths of an inch.</summary>
        public System.Drawing.Printing.Margins Margins { get; set; } = new System.Drawing.Printing.Margins(100, 100, 100, 100);

        public DataTemplate PageHeaderTemplate { get; set; }

        public DataTemplate PageFooterTemplate { get; set; }

        public object PageHeaderData { get; set; }

        public object PageFooterData { get; set; }

        /// <summary>The document made by CreateDocument; null before.</summary>
        public FixedDocument Document { get; private set; }

        /// <summary>The detail areas, top to bottom, each at most one page high.</summary>
        protected abstract IEnumerable<FrameworkElement> CreateDetails();

        /// <summary>
        /// Builds the pages: each page shows the header at the top, the footer at the bottom and as
        /// many details between as fit. The pages are built on the calling thread.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            var paper = DXPaperKindSizes.GetSize(PaperKind);
            var pageSize = Landscape ? new Size(paper.Height, paper.Width) : paper;
            var margins = Margins ?? new System.Drawing.Printing.Margins(0, 0, 0, 0);
            double left = ToDips(margins.Left), right = ToDips(margins.Right), top = ToDips(margins.Top), bottom = ToDips(margins.Bottom);
            var contentWidth = Math.Max(0, pageSize.Width - left - right);
            var contentHeight = Math.Max(0, pageSize.Height - top - bottom);

            var document = new FixedDocument();
            document.DocumentPaginator.PageSize = pageSize;

            FixedPage page = null;
            double y = 0, detailTop = 0, detailBottom = 0;
            foreach (var detail in CreateDetails())
            {
                detail.Measure(new Size(contentWidth, double.PositiveInfinity));
                var height = detail.DesiredSize.Height;
                // A detail that does not fit starts a new page, unless the page is still empty.
                if (page == null || (y + height > detailBottom && y > detailTop))
                {
                    page = NewPage(document, pageSize, left, top, contentWidth, contentHeight, out detailTop, out detailBottom);
                    y = detailTop;
                }
                FixedPage.SetLeft(detail, left);
                FixedPage.SetTop(detail, y);
                detail.Width = contentWidth;
                page.Children.Add(detail);
                y += height;
            }
            if (page == null)
                NewPage(document, pageSize, left, top, contentWidth, contentHeight, out detailTop, out detailBottom);
            Document = document;
        }

        /// <summary>Shows the print dialog and prints the document (made first if needed) on the chosen printer.</summary>
        public void Print()
        {
            if (Document == null)
                CreateDocument(false);
            var dialog = new PrintDialog();
            if (dialog.PrintTicket != null)
                dialog.PrintTicket.PageOrientation = Landscape ? System.Printing.PageOrientation.Landscape : System.Printing.PageOrientation.Portrait;
            if (dialog.ShowDialog() == true)
                dialog.PrintDocument(Document.DocumentPaginator, string.IsNullOrEmpty(DocumentName) ? JobNameFallback() : DocumentName);
        }

        private static string JobNameFallback()
        {
            var localizer = DevExpress.Utils.Localization.XtraLocalizer<PrintingStringId>.Active ?? new PrintingResXLocalizer();
            return localizer.GetLocalizedString(PrintingStringId.DefaultDocumentName);
        }

        private static double ToDips(int hundredthsOfInch)
        {
            return hundredthsOfInch * 96d / 100d;
        }

        private FixedPage NewPage(FixedDocument document, Size pageSize, double left, double top, double contentWidth, double contentHeight,
                                  out double detailTop, out double detailBottom)
        {
            var page = new FixedPage { Width = pageSize.Width, Height = pageSize.Height };
            var header = Area(PageHeaderTemplate, PageHeaderData, contentWidth);
            var footer = Area(PageFooterTemplate, PageFooterData, contentWidth);
            detailTop = top;
            detailBottom = top + contentHeight;
            if (header != null)
            {
                FixedPage.SetLeft(header, left);
                FixedPage.SetTop(header, top);
                page.Children.Add(header);
                detailTop += header.DesiredSize.Height;
            }
            if (footer != null)
            {
                detailBottom -= footer.DesiredSize.Height;
                FixedPage.SetLeft(footer, left);
                FixedPage.SetTop(footer, detailBottom);
                page.Children.Add(footer);
            }
            var content = new PageContent();
            ((IAddChild)content).AddChild(page);
            document.Pages.Add(content);
            return page;
        }

        private static FrameworkElement Area(DataTemplate template, object data, double width)
        {
            if (template == null)
                return null;
            var presenter = new ContentPresenter { Content = data, ContentTemplate = template, Width = width };
            presenter.Measure(new Size(width, double.PositiveInfinity));
            return presenter;
        }
    }

    /// <summary>A link whose DetailCount details each show the data that CreateDetail gives, through DetailTemplate.</summary>
    public class SimpleLink : LinkBase
    {
        public SimpleLink(string documentName) : base(documentName)
        {
        }

        public int DetailCount { get; set; }

        public DataTemplate DetailTemplate { get; set; }

        public event CreateAreaEventHandler CreateDetail;

        protected override IEnumerable<FrameworkElement> CreateDetails()
        {
            for (var i = 0; i < DetailCount; i++)
            {
                var args = new CreateAreaEventArgs(i);
                CreateDetail?.Invoke(this, args);
                yield return new ContentPresenter { Content = new AreaContent(args.Data), ContentTemplate = DetailTemplate };
            }
        }
    }
}
