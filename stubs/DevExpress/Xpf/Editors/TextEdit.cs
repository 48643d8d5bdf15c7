// Stand-in for DevExpress.Xpf.Editors: a text editor, a plain WPF text box here.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class TextEdit : TextBox
    {
    }
}
