namespace Alrinia.Common.Service.Renlanix.Language
{
  using System;
  using Alrinia.Client.Modules.Utils.Common.Logic.Language;
  using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
  using System.Globalization;

  /// <summary>
  /// Extension methods for RenlanixLanguageType
  /// </summary>
  public static class RenlanixLanguageTypeHelper
  {
    /// <summary>
    /// Check is languageType is defined in <see cref="RenlanixLanguageType"/>
    /// </summary>
    /// <param name="languageTypeValue"></param>
    /// <returns></returns>
    public static bool IsDefined(int languageTypeValue)
    {
      // Only an exact named value counts as defined.
      return Enum.IsDefined(typeof(RenlanixLanguageType), languageTypeValue);
    }

    /// <summary>
    /// Gets the CultureInfo from RenlanixLanguageType value.
    /// </summary>
    /// <param name="languageTypeValue"></param>
    /// <returns></returns>
    public static CultureInfo GetCultureInfo(int languageTypeValue)
    {
      // An undefined value throws. A defined value whose member has no CultureNameAttribute
      // returns null.
      if (!IsDefined(languageTypeValue))
        throw new ArgumentException();

      return GetCultureInfo((RenlanixLanguageType)languageTypeValue);
    }

    /// <summary>
    /// Gets the culture name i.e. "en".
    /// </summary>
    /// <param name="languageType"></param>
    /// <returns></returns>
    public static string GetCultureName(this RenlanixLanguageType languageType)
    {
      // Null when the enum member carries no CultureNameAttribute.
      return (TypeEnumHelper<RenlanixLanguageType>.GetAttribute(languageType, typeof(CultureNameAttribute)) as
        CultureNameAttribute)?.TwoLetterName;
    }

    /// <summary>
    /// Gets the CultureInfo from RenlanixLanguageType
    /// </summary>
    /// <param name="languageType"></param>
    /// <returns></returns>
    public static CultureInfo GetCultureInfo(this RenlanixLanguageType languageType)
    {
      var languageName = GetCultureName(languageType);
      // new CultureInfo throws CultureNotFoundException for a name the platform doesn't know.
      return languageName != null ? new CultureInfo(languageName) : null;
    }
  }
}
