// Stand-in for DevExpress.Xpf.Printing: a preview of a link's document, with zoom and printing.
using System.Windows;
using System.Windows.Documents;

namespace DevExpress.Xpf.Printing
{
    public class DocumentPreviewControl : System.Windows.Controls.DocumentViewer
    {
        public static readonly DependencyProperty DocumentSourceProperty =
            DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(DocumentPreviewControl),
                new PropertyMetadata(null, (d, e) => ((DocumentPreviewControl)d).OnDocumentSourceChanged(e.NewValue)));

        public static readonly DependencyProperty ZoomFactorProperty =
            DependencyProperty.Register(nameof(ZoomFactor), typeof(double), typeof(DocumentPreviewControl),
                new PropertyMetadata(1d, (d, e) => ((DocumentPreviewControl)d).Zoom = (double)e.NewValue * 100d));

        static DocumentPreviewControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentPreviewControl), new FrameworkPropertyMetadata(typeof(System.Windows.Controls.DocumentViewer)));
        }

        /// <summary>What to preview: a link (its document is made if it has none yet) or a paginated document.</summary>
        public object DocumentSource
        {
            get => GetValue(DocumentSourceProperty);
            set => SetValue(DocumentSourceProperty, value);
        }

        /// <summary>Zoom as a factor: 1 is 100 %.</summary>
        public double ZoomFactor
        {
            get => (double)GetValue(ZoomFactorProperty);
            set => SetValue(ZoomFactorProperty, value);
        }

        private void OnDocumentSourceChanged(object source)
        {
            switch (source)
            {
                case LinkBase link:
                    if (link.Document == null)
                        link.CreateDocument(false);
                    Document = link.Document;
                    break;
                case IDocumentPaginatorSource paginatorSource:
                    Document = paginatorSource;
                    break;
                default:
                    Document = null;
                    break;
            }
            Zoom = ZoomFactor * 100d;
        }
    }
}
