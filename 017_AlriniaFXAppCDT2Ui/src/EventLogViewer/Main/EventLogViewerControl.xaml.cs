/*
 * Code-behind for the event log viewer document control; it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public partial class EventLogViewerControl : Common.Ui.DockDocumentControlBase
{
    #region Constructors

    public EventLogViewerControl() => InitializeComponent();

    #endregion
}
