/*
 * Builds a CultureInfo from the enum's numeric value as a culture identifier, falling back to the
 * invariant culture when construction throws.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Language
{
    public static class EnumLangIdExtensions
    {
       public static CultureInfo GetCultureInfo(this EnumLangId enumLangId) 
        {
            try
            {
                return new CultureInfo((int)enumLangId);
            }
            catch (Exception e)
            {
                return CultureInfo.InvariantCulture;
            }
        }
    }
}
