/*
 * A side or bottom layout panel. It carries the AutoHideType that CenterPanel.AddLayout derives
 * from its position, and it turns AllowClose off.
 */
using System.Windows.Media;
using DevExpress.Xpf.Docking;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public class LayoutContentPanel : ContentPanel
    {
        public AutoHideType AutoHideType
        {
            get => GetValue<AutoHideType>();
            set
            {
                if (AutoHideType == value)
                {
                    return;
                }

                SetValue(value);
                RaisePropertyChanged(nameof(AutoHideType));
            }
        }

        public LayoutContentPanel(object content, string captionTextId, string toolTipTextId, AutoHideType autoHideType, ImageSource glyph = null) : base(content, captionTextId, toolTipTextId, glyph)
        {
            AutoHideType = autoHideType;
            // Has to come after the base constructor, which sets AllowClose to true. Layout panels
            // therefore start out non-closable.
            AllowClose = false;
        }
    }
}
