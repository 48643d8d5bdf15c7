/*
 * A document panel whose CanClose defers to its content: ISelectable content decides, and any
 * other content allows closing. CenterControl uses this answer to cancel a dock item's close.
 */
using System.Windows.Media;
using DevExpress.Xpf.Docking;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public class DocumentContentPanel : ContentPanel
    {
        public DocumentContentPanel(object content, string captionTextId, string toolTipTextId, ImageSource glyph = null) : base(content, captionTextId, toolTipTextId, glyph)
        {
        }

        public override bool CanClose()
        {
            ISelectable selectable = Content as ISelectable;
            if (selectable == null)
            {
                return true;
            }

            return selectable.CanClose();
        }
    }
}
