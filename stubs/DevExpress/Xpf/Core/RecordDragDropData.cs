// Stand-in for DevExpress.Xpf.Core: the data of grid rows dragged with the mouse.
namespace DevExpress.Xpf.Core
{
    /// <summary>The rows of a record drag, put into the drag's data object under this type.</summary>
    public class RecordDragDropData
    {
        public RecordDragDropData(object[] records)
        {
            Records = records ?? new object[0];
        }

        public object[] Records { get; }
    }
}
