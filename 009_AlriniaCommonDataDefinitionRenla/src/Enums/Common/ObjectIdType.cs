/*
 * Kinds of object an ID can refer to, each with a display description. The numbering differs from
 * ObjectType, where Parameter is 1 but is 2 here, so values of the two enums must not be cast into
 * each other.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.Common
{
    public enum ObjectIdType
    {
        [Description("Invalid")] Invalid = 0,
        [Description("Prozessdatum")] ProcessData = 1,
        [Description("Parameter")] Parameter = 2,
        [Description("Channel")] Channel = 3,
        [Description("Werteliste")] Valuelist = 4,
        [Description("Regel")] Rule = 5,
        [Description("Menü")] Menu = 6,
        [Description("MasterMenü")] MasterMenu = 7,
        [Description("TextId")] TextId = 8,
        [Description("MenuStructureItem")] MenuStructureItem = 9,
        [Description("DisplayText")] DisplayText = 10
    }
}
