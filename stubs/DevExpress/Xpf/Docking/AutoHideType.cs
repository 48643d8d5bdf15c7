// Stand-in for DevExpress.Xpf.Docking: the side a panel hides to.
namespace DevExpress.Xpf.Docking
{
    public enum AutoHideType
    {
        Default,
        Left,
        Right,
        Top,
        Bottom
    }
}
