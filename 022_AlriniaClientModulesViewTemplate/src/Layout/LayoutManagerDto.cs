/*
 * Carries the dock manager, settings folder and file names; LayoutManager.Init rejects it if any
 * of them is null.
 */
using DevExpress.Xpf.Docking;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Layout
{
    public class LayoutManagerDto
    {
        public DockLayoutManager DockLayoutManager { get; set; }
        public string SettingsDirectoryPath { get; set; }
        public string GuiSettingsFileName { get; set; }
        public string DefaultGuiSettingsFileName { get; set; }
    }
}
