/*
 * Error class codes from 0x00 (undefined) up to 0x05 (SYSTEM), the highest defined value.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    public enum EwcErrorClass
    {
        UNDEF = 0x00,
        DATA_OBJECT = 0x01,
        BGR_ID = 0x02,
        NVM_ITEM = 0x03,
        RULE_ID = 0x04,
        SYSTEM = 0x05
    }
}
