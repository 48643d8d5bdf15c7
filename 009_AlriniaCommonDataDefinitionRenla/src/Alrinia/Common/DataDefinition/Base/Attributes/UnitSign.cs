/*
 * Attribute that attaches a short display unit symbol to its target.
 */
using System;

namespace Alrinia.Common.DataDefinition.Base.Attributes
{
    public class UnitSign : Attribute
    {
        public string Sign { get; set; }

        public UnitSign(string sign)
        {
            Sign = sign;
        }
    }
}
