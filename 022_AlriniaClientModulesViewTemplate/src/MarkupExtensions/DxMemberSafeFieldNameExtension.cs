using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(string))]
    public class DxMemberSafeFieldNameExtension : MarkupExtension
    {
        public Binding Binding { get; set; }
        public int BindingPathDepth { get; set; } = 1;

        /// <summary>
        /// Trims the path the same way as DxMemberSafeBindingExtension but returns the rest as a
        /// field name string with no prefix. Example: "Item.Address.City" gives "Address.City" at
        /// depth 1 and "City" at depth 2. A path with fewer dots than the depth is returned whole.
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
            // A depth of zero or less skips the loop and returns the whole path.
            for (var i = BindingPathDepth; i > 0; i--)
            {
                dotIndex = path.IndexOf('.', dotIndex);
                if (dotIndex == -1)
                {
                    // By returning the path as is no changes are made to the original binding
                    return path;
                }
                ++dotIndex;
            }
            var startingWithNestedValue = path.Substring(dotIndex);

            return startingWithNestedValue;
        }
    }
}
