// Stand-in for DevExpress.Xpf.DocumentViewer: zoom modes and the page navigation bar item of document viewers.
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.DocumentViewer
{
    public enum ZoomMode
    {
        /// <summary>Pages keep their own size.</summary>
        ActualSize,
        /// <summary>Each page is scaled so it fits wholly into the visible area.</summary>
        FitToVisible
    }

    /// <summary>The bar item holding the page number box of a document viewer.</summary>
    public class PaginationBarItem : BarItem
    {
    }
}
