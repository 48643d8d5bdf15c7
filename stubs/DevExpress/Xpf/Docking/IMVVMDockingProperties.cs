// Stand-in for DevExpress.Xpf.Docking: lets a view model name the layout group the docking manager puts its panel in.
namespace DevExpress.Xpf.Docking
{
    public interface IMVVMDockingProperties
    {
        /// <summary>Name of the target layout group (or document group) for the view model's panel.</summary>
        string TargetName { get; set; }
    }
}
