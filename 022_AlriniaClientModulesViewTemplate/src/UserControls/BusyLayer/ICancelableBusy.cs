/*
 * Extends IBusy with a cancel command, a flag for showing the cancel button, and that button's
 * caption.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;

public interface ICancelableBusy : IBusy
{
    ICommand CancelButtonCommand { get; }
    bool ShowCancelButton { get; }
    string CancelButtonTitle { get; }
}
