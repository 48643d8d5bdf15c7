/*
 * Integer data types by signedness and bit width, from 8 to 64 bits. The names after S64 are
 * aliases that share those values.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    public enum DataTypeInt
    {
        Undefined = 0,
        U8 = 1,
        S8 = 2,
        U16 = 3,
        S16 = 4,
        U32 = 5,
        S32 = 6,
        U64 = 7,
        S64 = 8,
        I16 = S16,
        I32 = S32,
        Int8 = S8,
        UInt8 = U8,
        Int16 = S16,
        UInt16 = U16,
        Int32 = S32,
        UInt32 = U32
    }
}
