/*
 * System error type codes from 0x00 (undefined) up to 0x05, the highest defined value.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    public enum EwcSystemErrorType
    {
        UNDEF = 0x00,
        SYSTEM = 0x01,
        EMFILE = 0x02,
        EMWIN = 0x03,
        OXF = 0x04,
        PBSTACK = 0x05
    }
}
