using DevExpress.Xpf.Docking;

namespace Alrinia.FX.App.CDT2.Ui.Common.DockLayout
{
    /// <summary>
    /// A docking panel that lives in a PanelViewModelCollection. TargetName names the layout host
    /// the panel is docked into; Parent is the collection that opened it.
    /// </summary>
    public abstract class PanelViewModel : DockLayoutViewModel, IMVVMDockingProperties
    {
        public virtual string TargetName { get; set; }

        public virtual PanelViewModelCollection Parent
        {
            get => GetProperty(() => Parent);
            set => SetProperty(() => Parent, value);
        }
    }
}
