namespace Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF
{
    /// <summary>One entry of a document outline: a folder or a parameter line.</summary>
    public interface IDocumentItem
    {
        string Name { get; set; }
    }
}
