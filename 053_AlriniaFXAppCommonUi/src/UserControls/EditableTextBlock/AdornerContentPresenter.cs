using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Alrinia.FX.App.Common.Ui.UserControls.EditableTextBlock
{
    /// <summary>
    /// Adorner that shows any element (e.g. the inline edit TextBox) on top of the adorned element,
    /// laid out over the adorned element's area.
    /// </summary>
    public class AdornerContentPresenter : Adorner
    {
        private readonly VisualCollection _visuals;
        private readonly ContentPresenter _contentPresenter;

        public AdornerContentPresenter(UIElement adornedElement)
            : base(adornedElement)
        {
            _visuals = new VisualCollection(this);
            _contentPresenter = new ContentPresenter();
            _visuals.Add(_contentPresenter);
        }

        public AdornerContentPresenter(UIElement adornedElement, object content)
            : this(adornedElement)
        {
            Content = content;
        }

        public object Content
        {
            get => _contentPresenter.Content;
            set => _contentPresenter.Content = value;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _contentPresenter.Measure(constraint);
            return _contentPresenter.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            _contentPresenter.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            return _contentPresenter.RenderSize;
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visuals[index];
        }

        protected override int VisualChildrenCount => _visuals.Count;
    }
}
