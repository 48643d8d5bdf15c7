namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public enum ArticleGeneration
    {
        /// <summary>
        /// Zero marks an unset or unrecognised generation.
        /// </summary>
        Invalid = 0,
        Gen1 = 1,
        Gen2 = 2
    }
}
