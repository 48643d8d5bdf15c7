using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Base of the user controls shown as documents in the dock layout of a device.
    /// </summary>
    public class DockDocumentControlBase : UserControl
    {
    }
}
