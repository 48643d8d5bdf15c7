/*
 * Builds and parses resource keys. A key is a data object id followed by a text-type postfix ("_1"
 * or "_2") and, optionally, an alternative postfix ("_TR", "_PF" or "_RS"). GetResourceKey builds
 * a key through GetResxPostfix, and GetTextTypesFromResourceKey splits a key back on underscores.
 * For example, id "A_B" with Help and Tigron gives "A_B_2_TR", which parses back to ("A_B", Help,
 * Tigron).
 */
using System;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Text
{
    public static class TextTypeExtensions
    {
        #region Vars

        private const string SoftwareTextPostFix = "_1";
        private const string HelpTextPostFix     = "_2";
        private const string ProfoxPostFix       = "_PF";
        private const string TigronPostFix       = "_TR";
        private const string RSTXPostFix         = "_RS";
        #endregion

        #region Public methods

        public static string GetResxPostfix(this TextType textType, AlternativeTextType alternativeTextType)
        {
            // Software, Description, Normal and Defined all share "_1", so a key built from any of
            // them parses back as Software.
            var typePostFix = textType switch
            {
                TextType.Software or TextType.Description or TextType.Normal or TextType.Defined => SoftwareTextPostFix,
                TextType.Help                                          => HelpTextPostFix,
                _                                                      => throw new ArgumentOutOfRangeException(nameof(textType), textType, null)
            };

            // Base, None and Normal add nothing, so their keys parse back as Base.
            var otherAlternativePostFix = alternativeTextType switch
            {
                AlternativeTextType.Base or AlternativeTextType.None or AlternativeTextType.Normal => string.Empty,
                AlternativeTextType.Tigron                             => TigronPostFix,
                AlternativeTextType.Profox                             => ProfoxPostFix,
                AlternativeTextType.RSTX100                            => RSTXPostFix,
                _                                                      => throw new ArgumentOutOfRangeException(nameof(alternativeTextType), alternativeTextType, null)
            };

            return typePostFix + otherAlternativePostFix;
        }

        public static string GetResourceKey(this TextType textType, string dataObjectId, AlternativeTextType alternativeTextType = AlternativeTextType.None)
        {
            return dataObjectId + textType.GetResxPostfix(alternativeTextType);
        }

        /// <summary>
        /// Parsing assumes the id is made of exactly two underscore-separated parts: the first two
        /// parts form the id, the third is the type and the fourth is the alternative. With fewer
        /// parts, the defaults Software and Base stay in place.
        /// </summary>
        public static (string, TextType, AlternativeTextType) GetTextTypesFromResourceKey(this string resourceKey)
        {
            var resultTextType        = TextType.Software;
            var resultAlternativeText = AlternativeTextType.Base;

            var parts = resourceKey.Split('_');

            if (parts.Length >= 3)
            {
                var partType = parts[2];

                // The test is whether the postfix ends with the part, so "2" matches "_2", and an
                // empty part matches "_1" as Software. Any other part throws.
                resultTextType = partType switch
                {
                    { } x when SoftwareTextPostFix.EndsWith(x) => TextType.Software,
                    { } x when          HelpTextPostFix.EndsWith(x) => TextType.Help,
                    _                                               => throw new ArgumentOutOfRangeException()
                };
            }

            if (parts.Length >= 4)
            {
                var partAlternativeType = parts[3];

                // An unrecognised fourth part falls back to Base instead of throwing.
                resultAlternativeText = partAlternativeType switch
                {
                    { } x when TigronPostFix.EndsWith(x) => AlternativeTextType.Tigron,
                    { } x when ProfoxPostFix.EndsWith(x) => AlternativeTextType.Profox,
                    { } x when RSTXPostFix.EndsWith(x)   => AlternativeTextType.RSTX100,
                    _                                    => AlternativeTextType.Base
                };
            }

            return (string.Join("_", parts.Take(2)), resultTextType, resultAlternativeText);
        }
        #endregion
    }
}
