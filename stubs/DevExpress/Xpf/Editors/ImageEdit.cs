// Stand-in for DevExpress.Xpf.Editors: an editor that shows the image held in Source.
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Shows its image (Source, ImageEdit.SourceProperty) scaled uniformly.</summary>
    public class ImageEdit : Image
    {
        static ImageEdit()
        {
            StretchProperty.OverrideMetadata(typeof(ImageEdit), new System.Windows.FrameworkPropertyMetadata(Stretch.Uniform));
        }
    }
}
