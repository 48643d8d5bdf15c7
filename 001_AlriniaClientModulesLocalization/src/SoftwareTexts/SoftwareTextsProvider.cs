namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts
{
    /// <summary>
    /// Konkreter Service zur Bereitstellung der Sprachen
    /// </summary>
    public class SoftwareTextsProvider
    {
        /// <summary>
        /// Liefert die Texte in einem <see cref="SoftwareTexts"/>-Objekt
        /// </summary>
        public static SoftwareTexts CreateTexts()
        {
            // Every call creates a new instance, but the text properties are static, so all
            // instances share the same lookup.
            return new SoftwareTexts();
        }
    }
}
