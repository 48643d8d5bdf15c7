// Stand-in for DevExpress.Mvvm.Xpf: arguments of a grid row click passed to a command.
namespace DevExpress.Mvvm.Xpf
{
    public class RowClickArgs
    {
        public RowClickArgs(object item)
        {
            Item = item;
        }

        /// <summary>The data item of the clicked row.</summary>
        public object Item { get; }
    }
}
