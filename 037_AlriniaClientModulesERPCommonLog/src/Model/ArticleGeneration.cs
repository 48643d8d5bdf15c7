namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public enum ArticleGeneration
    {
        /// <summary>
        /// Zero marks an unset or unrecognised generation.
        /// </summary>
        Invalid = 0,
        Gen1 = 1,
        Gen2 = 2,
        // Generations the torque pivot points of CDT2 (017) tell apart; the article name helpers
        // here do not yet give them.
        Generation3 = 3,
        GenerationerksLean = 4
    }
}
