/*
 * Interface that resolves a doorsId string to a 16-bit text id, through GetDeviceTextId or by
 * TextType, with a third overload also taking an EnumLangId.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Language;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public interface ITextIdHolder
    {
        ushort GetDeviceTextId(string doorsId);
        ushort GetTextId(string doorsId, TextType type);
        ushort GetTextId(string doorsId, TextType type, EnumLangId langId);
    }
}
