using System.Collections.Generic;

namespace Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF
{
    /// <summary>A named folder of document items (sub-folders and parameter lines), in order.</summary>
    public class DocumentFolderItem : IDocumentItem
    {
        public string Name { get; set; }

        public List<IDocumentItem> Items { get; set; } = new List<IDocumentItem>();
    }
}
