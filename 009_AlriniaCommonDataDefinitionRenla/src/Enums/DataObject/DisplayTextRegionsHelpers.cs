using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.Attributes;
using Alrinia.Common.DataDefinition.Base.Helpers;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// Extension methods that read the Display attribute from a text region.
    /// </summary>
    public static class DisplayTextRegionsHelpers
    {
        /// <summary>
        /// Gibt den Default Wert der maximalen Textlänge eines Bereichs zurück
        /// </summary>
        /// <param name="displayTextRegion"></param>
        /// <returns></returns>
        public static int GetDefaultMaxLength(this DisplayTextRegions displayTextRegion)
        {
            // Falls back to 0 when the member has no Display attribute; a value with no named
            // member throws from the helper instead.
            return (EnumHelper<DisplayTextRegions>.GetAttribute(displayTextRegion, typeof(DisplayAttribute)) as
                       DisplayAttribute)?.DefaultMaxLength ??
                   0;
        }

        /// <summary>
        /// Gibt den Default Font-Alias eines Bereichs zurück
        /// </summary>
        /// <param name="displayTextRegion"></param>
        /// <returns></returns>
        public static string GetFontAlias(this DisplayTextRegions displayTextRegion)
        {
            // Falls back to an empty string when no Display attribute is present, so callers never
            // receive null from a missing attribute.
            return (EnumHelper<DisplayTextRegions>.GetAttribute(displayTextRegion, typeof(DisplayAttribute)) as
                       DisplayAttribute)?.FontAlias ??
                   string.Empty;
        }
    }
}
