/*
 * Extends IBusy with a settable progress value and an indeterminate flag.
 */
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;

public interface IProgressBusy : IBusy
{
    double Progress { get; set; }
    bool IsIndeterminate { get; set; }
}
