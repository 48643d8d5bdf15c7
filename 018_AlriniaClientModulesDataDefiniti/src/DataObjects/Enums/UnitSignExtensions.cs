using System;
using System.Reflection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    /// <summary>
    /// Display texts of units, taken from the <see cref="UnitSign"/> attribute of the enum member.
    /// </summary>
    public static class UnitSignExtensions
    {
        public static string GetUnitLabel(this UnitTypeBase unit)
        {
            return GetSign(unit);
        }

        public static string GetUnit(this TimeSpanDisplayType displayType)
        {
            return GetSign(displayType);
        }

        /// <summary>
        /// The sign in square brackets, e.g. "[min:s]"; empty when the member carries no sign.
        /// </summary>
        public static string GetUnitWithBrackets(this TimeSpanDisplayType displayType)
        {
            var sign = GetSign(displayType);
            return string.IsNullOrEmpty(sign) ? string.Empty : $"[{sign}]";
        }

        private static string GetSign(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<UnitSign>()?.Sign ?? string.Empty;
        }
    }
}
