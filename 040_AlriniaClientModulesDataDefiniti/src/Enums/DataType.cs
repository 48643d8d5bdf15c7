namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

/// <summary>
/// Numbering differs from DataTypeRenlanix (U8 is 27 here and 1 there), so convert by name, never
/// by casting the integer.
/// </summary>
public enum DataType
{
    Invalid = 0,
    I16 = 1,
    U16 = 2,
    I32 = 3,
    U32 = 4,
    S10 = 5,
    S20 = 6,
    S30 = 7,
    S40 = 8,
    Bool = 9,
    Enum = 10,
    DrvCmd = 11,
    Os4 = 12,
    Os8 = 13,
    Os16 = 14,
    Os24 = 15,
    Os32 = 16,
    Os48 = 17,
    Os64 = 18,
    Float = 19,
    Decimal = 20,
    Bs16 = 21,
    Bs32 = 22,
    Bs64 = 23,
    Mmss01 = 24,
    Ewc = 25,
    IPv4 = 26,
    U8 = 27,
    Hhmm = 28,
    Os128 = 29
}
