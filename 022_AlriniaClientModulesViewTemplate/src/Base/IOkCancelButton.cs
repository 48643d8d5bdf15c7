/*
 * Contract exposing the commands that close a view with OK or Cancel.
 */
using System.Windows.Input;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

public interface IOkCancelButton
{
    ICommand CloseOkCmd { get; }
    ICommand CloseCancelCmd { get; }
}
