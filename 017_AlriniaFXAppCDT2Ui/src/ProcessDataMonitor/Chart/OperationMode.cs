/*
 * Chart interaction modes for zooming, moving and selecting. Zoom is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public enum OperationMode
    {
        Zoom,
        Move,
        Select
    }
}
