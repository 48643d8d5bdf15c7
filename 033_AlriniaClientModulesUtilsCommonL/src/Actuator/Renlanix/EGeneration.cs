namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    /// <summary>
    /// Renlanix generation.
    /// </summary>
    public enum EGeneration
    {
        /// <summary>
        /// No generation set.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Renlanix generation prior 2017.
        /// </summary>
        Gen1 = 1,

        /// <summary>
        /// Renlanix generation since 2017.
        /// </summary>
        Gen2 = 2,
    }
}
