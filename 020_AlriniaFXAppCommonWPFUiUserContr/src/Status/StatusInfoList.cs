using System.Collections.Generic;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Status
{
    /// <summary>
    /// The selectable status codes. It holds the one "ERROR" item that StatusViewModel uses for
    /// any code without an item of its own (the device's table of status codes is not part of
    /// this project).
    /// </summary>
    public class StatusInfoList : List<StatusInfoItem>
    {
        public StatusInfoList()
        {
            Add(new StatusInfoItem(0, "ERROR"));
        }
    }
}
