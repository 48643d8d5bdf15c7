/*
 * Codes 0 to 3 share the numbers of DataObjectType's Invalid, ProcessData, Parameter and Channel.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    public enum EwcDataObjectType
    {
        UNDEF = 0x00,
        PZD = 0x01,
        PRM = 0x02,
        CHN = 0x03,
    }
}
