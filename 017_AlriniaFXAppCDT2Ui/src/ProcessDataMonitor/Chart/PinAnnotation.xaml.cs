/*
 * A chart annotation whose border, when left-clicked, marks its attached pin metadata as selected,
 * so DataPointPinMetaData must be assigned before the border can be clicked.
 */
using SciChart.Charting.Visuals.Annotations;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Interaction logic for PinAnnotation.xaml
    /// </summary>
    public partial class PinAnnotation : CustomAnnotation
    {
        public PinAnnotation()
        {
            InitializeComponent();
        }

        public DataPointPinMetaData DataPointPinMetaData { get; set; }

        private void PinBorder_OnMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DataPointPinMetaData.IsSelected = true;
        }
    }
}
