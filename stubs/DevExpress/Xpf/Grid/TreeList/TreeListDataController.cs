// Stand-in for DevExpress.Xpf.Grid.TreeList: the tree list's data controller switches.
namespace DevExpress.Xpf.Grid.TreeList
{
    public static class TreeListDataController
    {
        /// <summary>
        /// True turns off the check that reports tree list data changed from another thread.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
