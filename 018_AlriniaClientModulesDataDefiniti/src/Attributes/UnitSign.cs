/*
 * Attribute tagging an enum member with its display unit sign, for example "mA".
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes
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
