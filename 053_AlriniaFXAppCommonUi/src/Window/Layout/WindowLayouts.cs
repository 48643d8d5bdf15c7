using System;
using System.Collections.Generic;

namespace Alrinia.FX.App.Common.Ui.Window.Layout
{
    /// <summary>
    /// Settings section holding the stored layouts of all named windows (serialized with the user settings).
    /// </summary>
    [Serializable]
    public class WindowLayouts
    {
        public List<WindowLayout> Layouts { get; set; } = new List<WindowLayout>();
    }
}
