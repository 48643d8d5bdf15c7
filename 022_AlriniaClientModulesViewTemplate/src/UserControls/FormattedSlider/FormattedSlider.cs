using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.FormattedSlider
{
    /// <summary>
    /// Slider whose tooltip shows the value through AutoToolTipFormat (a composite format string,
    /// e.g. "{0:P0}"), updated while the thumb is dragged.
    /// </summary>
    public class FormattedSlider : Slider
    {
        public static readonly DependencyProperty AutoToolTipFormatProperty =
            DependencyProperty.Register(nameof(AutoToolTipFormat), typeof(string), typeof(FormattedSlider), new PropertyMetadata(null));

        public string AutoToolTipFormat
        {
            get => (string)GetValue(AutoToolTipFormatProperty);
            set => SetValue(AutoToolTipFormatProperty, value);
        }

        protected override void OnThumbDragStarted(DragStartedEventArgs e)
        {
            base.OnThumbDragStarted(e);
            UpdateToolTip();
        }

        protected override void OnThumbDragDelta(DragDeltaEventArgs e)
        {
            base.OnThumbDragDelta(e);
            UpdateToolTip();
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            UpdateToolTip();
        }

        private void UpdateToolTip()
        {
            ToolTip = string.IsNullOrEmpty(AutoToolTipFormat) ? Value.ToString() : string.Format(AutoToolTipFormat, Value);
        }
    }
}
