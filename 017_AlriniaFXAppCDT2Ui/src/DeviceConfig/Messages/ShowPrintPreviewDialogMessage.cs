/*
 * Plain message object whose only data is the Extended flag.
 */
namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Messages;

internal class ShowPrintPreviewDialogMessage
{
    public bool Extended { get; set; }
}
