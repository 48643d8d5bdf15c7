/*
 * Attribute holding a culture name and its language part: " de-DE " gives FourLetterName "de-DE"
 * and TwoLetterName "de"; without a hyphen both are equal.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Language
{
    public class CultureNameAttribute : Attribute
    {
        public CultureNameAttribute(string fourLetterRegionName)
        {
            fourLetterRegionName = fourLetterRegionName.Trim();

            this.FourLetterName = fourLetterRegionName;
            this.TwoLetterName = fourLetterRegionName.Split(new[] {'-'})[0];
        }

        public string TwoLetterName { get; }

        public string FourLetterName { get; }
    }
}
