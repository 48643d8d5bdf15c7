/*
 * Undefined is 0, the default, and stays distinct from the explicit None, which is 1.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    public enum ReadWriteType
    {
        Undefined = 0,
        None = 1,
        Read = 2,
        ReadWrite = 3
    }
}
