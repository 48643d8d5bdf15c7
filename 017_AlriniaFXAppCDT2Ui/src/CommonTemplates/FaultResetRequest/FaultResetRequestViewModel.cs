using System;

namespace Alrinia.FX.App.CDT2.Ui.CommonTemplates.FaultResetRequest
{
    /// <summary>
    /// View model of the fault reset request view; RequestClose asks the view to close.
    /// </summary>
    public class FaultResetRequestViewModel
    {
        public event EventHandler RequestClose;
    }
}
