// Stand-in for Xceed.Wpf.Toolkit: a text box (its watermark is not used by the parts).
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class WatermarkTextBox : TextBox
    {
    }
}
