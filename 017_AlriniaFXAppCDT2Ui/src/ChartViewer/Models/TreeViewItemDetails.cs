using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    /// <summary>
    /// One row of the details panel: a label that follows the language, and its value.
    /// </summary>
    public class TreeViewItemDetails
    {
        /// <summary>
        /// <paramref name="label"/> is a text id; a text that is no id is shown as it is.
        /// </summary>
        public TreeViewItemDetails(string label, string value)
            : this(new TranslatableString(label, defaultText: label), value)
        {
        }

        public TreeViewItemDetails(TranslatableString label, string value)
        {
            Label = label;
            Value = value;
        }

        public TranslatableString Label { get; }

        public string Value { get; }
    }
}
