using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(string))]
    public class DxRowDetailsItemsSourceMemberSafeBindingExtension : MarkupExtension
    {
        public Binding Binding { get; set; }

        /// <summary>
        /// Always drops exactly the first segment and rebases the rest under "Row.", so
        /// "Item.Details" becomes a Binding to "Row.Details". A path without a dot comes back as a
        /// plain string rather than a Binding. The new Binding keeps nothing from the original, not
        /// even Mode.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The purpose of this class is to generate the correct value for ItemsSource of the row detail grid
            // See the following link under the "Detail Grid" section for what the ItemsSource format should look like:
            // https://documentation.devexpress.com/WPF/15783/Controls-and-Libraries/Data-Grid/Detail-Rows-and-Band-Card-Rows
            // ItemsSource="{Binding Path=Row.Details}"

            var path = Binding.Path.Path;
            var dotIndex = path.IndexOf('.');
            if (dotIndex == -1)
            {
                // By returning the path as is no changes are made to the original binding
                return path;
            }
            var startingWithNestedValue = path.Substring(dotIndex + 1);
            var rebasedPath = "Row." + startingWithNestedValue;

            return new Binding(rebasedPath);
        }
    }
}
