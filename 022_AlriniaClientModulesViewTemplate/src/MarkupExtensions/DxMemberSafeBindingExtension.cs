using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(Binding))]
    public class DxMemberSafeBindingExtension : MarkupExtension
    {
        public Binding Binding { get; set; }
        public int BindingPathDepth { get; set; } = 1;

        /// <summary>
        /// Drops the first BindingPathDepth segments of the path and rebinds the rest under
        /// "RowData.Row.", keeping only the original Mode. Example: "Item.Address.City" with depth
        /// 1 becomes "RowData.Row.Address.City". With fewer dots than the depth, the original
        /// Binding comes back unchanged.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // https://documentation.devexpress.com/WPF/DevExpress.Xpf.Grid.GridColumn.FieldName.property
            // FieldName denotes the name of the field to which the column is bound.
            // The GridControl will attempt to find the corresponding member of its data item (or row element) if this property is not specified.

            // You only need to set the FieldName property if this member cannot be determined automatically.
            // ** For  example, if you bind to a DataRowView, the GridControl will use the Row property value of this object to find the corresponding DataColumn; for this reason, this property should not be specified.

            // This can also be used to create bindings to data item properties with complex paths.

            var path = Binding.Path.Path;
            // https://stackoverflow.com/questions/3867855/how-to-find-nth-occurrence-of-character-in-a-string
            var dotIndex = 0;
            // After n passes, dotIndex points just past the n-th dot. In "A.B.C" with depth 2, the
            // dots are at 1 and 3, so dotIndex ends at 4 and leaves "C". A depth of zero or less
            // skips the loop and keeps the whole path.
            for (var i = BindingPathDepth; i > 0; i--)
            {
                dotIndex = path.IndexOf('.', dotIndex);
                if (dotIndex == -1)
                {
                    // By returning the original binding no changes are made to it
                    return Binding;
                }
                ++dotIndex;
            }
            var startingWithNestedValue = path.Substring(dotIndex);

            var rebasedPath = "RowData.Row." + startingWithNestedValue;

            return new Binding(rebasedPath) { Mode = Binding.Mode };
        }
    }
}
