/*
 * Builds a value list identifier as "TYP_" followed by the enum's underlying integer, e.g. 7 gives
 * "TYP_7".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums
{
    public static class ValueListIdExtensions
    {
        public static string ToIdentifierString(this ValueListId value)
        {
            return $"TYP_{((int) value)}";
        }
    }
}
