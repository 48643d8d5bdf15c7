using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    /// <summary>
    /// Lógica de interacción para SnapshotCollectorWindow.xaml
    /// </summary>
    public partial class SnapshotCollectorWindow : CDT2WindowBase
    {

        public SnapshotCollectorWindow()
        {
            // Loads the window's markup; nothing else happens on construction.
            InitializeComponent();
        }
    }
}
