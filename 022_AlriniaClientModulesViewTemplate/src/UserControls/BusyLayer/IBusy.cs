/*
 * Busy state: a read-only IsBusy flag and a settable message to display.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;

public interface IBusy
{
    bool IsBusy { get; }
    string BusyMessage { get; set; }
}
