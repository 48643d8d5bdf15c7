// Stand-in for DevExpress.Xpf.Core: a super tip (rich tool tip) and a button that drops down popup content.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Core
{
    /// <summary>A rich tool tip: a content control shown as tool tip.</summary>
    public class SuperTip : ContentControl
    {
    }

    /// <summary>A button that opens its PopupContent below itself when clicked.</summary>
    public class DropDownButton : Button
    {
        public static readonly DependencyProperty PopupContentProperty =
            DependencyProperty.Register(nameof(PopupContent), typeof(object), typeof(DropDownButton),
                new PropertyMetadata(null, (d, e) => ((DropDownButton)d)._popup.Child = e.NewValue as UIElement ?? new ContentControl { Content = e.NewValue }));

        private readonly Popup _popup = new Popup { StaysOpen = false };

        public DropDownButton()
        {
            _popup.PlacementTarget = this;
            _popup.Placement = PlacementMode.Bottom;
        }

        public object PopupContent
        {
            get => GetValue(PopupContentProperty);
            set => SetValue(PopupContentProperty, value);
        }

        public bool IsPopupOpen
        {
            get => _popup.IsOpen;
            set => _popup.IsOpen = value;
        }

        protected override void OnClick()
        {
            base.OnClick();
            _popup.IsOpen = !_popup.IsOpen;
        }
    }
}
