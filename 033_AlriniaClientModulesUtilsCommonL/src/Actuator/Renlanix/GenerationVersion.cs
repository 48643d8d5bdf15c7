namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    /// <summary>
    /// Embedded version of firmware and data definition of a generation.
    /// </summary>
    public class GenerationVersion
    {
        /// <summary>
        /// Renlanix generation.
        /// </summary>
        public EGeneration Generation { get; }

        /// <summary>
        /// Firmware version and data definition version.
        /// </summary>
        public EmbeddedVersion EmbeddedVersion { get; }

        /// <summary>
        /// Plain pairing of generation and versions; no validation of either argument.
        /// </summary>
        public GenerationVersion(EGeneration generation, EmbeddedVersion embeddedVersion)
        {
            Generation = generation;
            EmbeddedVersion = embeddedVersion;
        }
    }
}
