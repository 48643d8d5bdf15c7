/*
 * Base for panels that wrap a content object. When that content implements ISelectable, the panel
 * forwards selection, opening and closing to it. Content of any other type is held without being
 * notified.
 */
using System;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public abstract class ContentPanel : Panel
    {
        public object Content
        {
            get => GetValue<object>();
            set
            {
                if (Equals(Content, value))
                {
                    return;
                }

                SetValue(value);
                RaisePropertyChanged(nameof(Content));
            }
        }

        protected ContentPanel(object content, string captionTextId, string toolTipTextId, ImageSource glyph) : base(captionTextId, toolTipTextId, glyph)
        {
            Content = content;
        }

        protected override void SelectedImpl()
        {
            ISelectable selectable = Content as ISelectable;
            selectable?.OnSelected();
        }

        protected override void UnselectedImpl()
        {
            ISelectable selectable = Content as ISelectable;
            selectable?.OnUnselected();
        }

        protected override void ClosedImpl()
        {
            // On close, the content is notified first, then disposed if it is IDisposable, then
            // cleared. This order lets it still react in OnClosed. Afterward the panel holds no
            // content.
            ISelectable selectable = Content as ISelectable;
            selectable?.OnClosed();

            IDisposable content = Content as IDisposable;
            content?.Dispose();

            Content = null;
        }

        protected override void OpenedImpl()
        {
            ISelectable selectable = Content as ISelectable;
            selectable?.OnOpened();
        }
    }
}
