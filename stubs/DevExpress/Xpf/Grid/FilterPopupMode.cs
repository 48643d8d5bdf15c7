// Stand-in for DevExpress.Xpf.Grid: how a column's filter drop-down lists its values.
namespace DevExpress.Xpf.Grid
{
    public enum FilterPopupMode
    {
        Default,
        CheckedList,
    }
}
