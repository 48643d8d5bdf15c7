/*
 * Renders a named icon as a vector image. When Icon changes, the name is looked up in
 * AlriniaIconFont.Geometries, its path string is parsed into a Geometry, and that is wrapped in a
 * DrawingImage shown by Image1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.FontIcon.Fonts;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.FontIcon
{
    /// <summary>
    /// Interaction logic for FontIcon.xaml
    /// based on: 
    /// https://docs.microsoft.com/en-us/dotnet/framework/wpf/advanced/how-to-create-a-font-path-icon
    /// </summary>
    public partial class FontIcon : UserControl
    {
        /// <summary>
        /// Default is the empty string, and OnIconChanged runs on every change of the value.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(String), 
            typeof(FontIcon), new PropertyMetadata(String.Empty, OnIconChanged));

        private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value is ignored, so Image1 keeps whatever image it showed before.
            if (d is FontIcon fontIcon && e.NewValue != null)
            {
                // A name with no entry in the table leaves the current image unchanged.
                if (AlriniaIconFont.Geometries.TryGetValue(e.NewValue.ToString(), out string geometryString))
                {
                    // The brush is read once, here, so a later Foreground change is not applied
                    // until Icon changes again; it is black when Foreground is null.
                    Brush f = fontIcon.Foreground != null ? fontIcon.Foreground : Brushes.Black;
                    var geometry = Geometry.Parse(geometryString);

                    // The pen has zero thickness, so the fill brush alone gives the shape its
                    // look.
                    GeometryDrawing geometryDrawing = new GeometryDrawing()
                    {
                        Geometry = geometry,
                        Brush = f,
                        Pen = new Pen(f, 0)
                    };

                    var drawingGroup = new DrawingGroup() { Children = { geometryDrawing } };
                    var drawingImage = new DrawingImage() { Drawing = drawingGroup };
                    fontIcon.Image1.Source = drawingImage;
                }
            }
        }


        public String Icon
        {
            get => (String) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public FontIcon()
        {
            InitializeComponent();
        }
    }
}
