// Stand-in for DevExpress.Xpf.Grid.Themes: theme resource keys of the table view.
using System.Windows;

namespace DevExpress.Xpf.Grid.Themes
{
    public enum TableViewThemeKeys
    {
        DefaultPrintCellStyle
    }

    /// <summary>A resource key naming one of the table view's theme resources.</summary>
    public class TableViewThemeKeyExtension : ComponentResourceKey
    {
        public TableViewThemeKeyExtension()
        {
            TypeInTargetAssembly = typeof(TableViewThemeKeyExtension);
        }

        public TableViewThemeKeys ResourceKey
        {
            get => (TableViewThemeKeys)(ResourceId ?? TableViewThemeKeys.DefaultPrintCellStyle);
            set => ResourceId = value;
        }
    }
}
