// Stand-in for DevExpress.Data: the sort direction of a grid column.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
