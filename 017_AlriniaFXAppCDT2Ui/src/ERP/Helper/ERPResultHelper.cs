/*
 * Turns an ERP result into a yes/no outcome and shows the result's error text to the user when it
 * failed.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Results;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Helper;

public static class ERPResultHelper
{
    public static bool CheckAndShowError(ERPResult result, Window view)
    {
        if (result.Error != ERPError.OK)
        {
            // Without an exception a warning dialog is shown; with one, an error dialog.
            if (result.Exception == null)
                MessageBoxEx.ShowWarning(view, result.ErrorText);
            else
                MessageBoxEx.ShowError(view, result.ErrorText);
            return false;
        }

        return true;
    }
}
