// Stand-in for DevExpress.Xpf.Printing: the ids of printing texts and their neutral (English) localizer.
using System.Collections.Generic;
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Printing
{
    public enum PrintingStringId
    {
        DefaultDocumentName
    }

    /// <summary>Gives the neutral texts of the printing ids.</summary>
    public class PrintingResXLocalizer : XtraLocalizer<PrintingStringId>
    {
        private static readonly Dictionary<PrintingStringId, string> NeutralTexts = new Dictionary<PrintingStringId, string>
        {
            { PrintingStringId.DefaultDocumentName, "Document" }
        };

        public override string GetLocalizedString(PrintingStringId id)
        {
            return NeutralTexts.TryGetValue(id, out var text) ? text : id.ToString();
        }
    }
}
