/*
 * Combines the cancelable and progress busy contracts and adds a settable flag to hide the
 * progress.
 */
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;

public interface ICancelableProgressBusy : ICancelableBusy,IProgressBusy
{
    bool HideProgress { get; set; }
}
