namespace Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF
{
    /// <summary>A parameter line of a document: its name and its displayed value.</summary>
    public class DocumentParameterItem : IDocumentItem
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
