/*
 * Image that carries Fill and Stroke brushes as bindable dependency properties, so styles and
 * bindings can colour vector content through them; this class itself draws nothing with them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.Common.Resources.Images
{
    public class VectorImage : Image
    {
        /// <summary>
        /// The default brush has alpha 0, so it stays fully transparent until a Fill is set, and
        /// the same default instance is shared by all VectorImages.
        /// </summary>
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(nameof(Fill),
            typeof(Brush), typeof(VectorImage), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0, 255, 255, 255))));

        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(nameof(Stroke),
            typeof(Brush), typeof(VectorImage), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0, 0, 0, 0))));


        [System.ComponentModel.Bindable(true)]
        public Brush Fill
        {
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        [System.ComponentModel.Bindable(true)]
        public Brush Stroke
        {
            get => (Brush)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }
    }
}
