/*
 * Classifies a raw ushort type code by comparing it with DataTypeRenlanix members. All methods are
 * static and stateless. Group checks such as IsNumber, IsString and IsOctetString are built from
 * single-value comparisons, while IsLongDefaultValue depends on a type's size instead of its code.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper
{
    /// <summary>
    /// Static checks that compare a raw type code against DataTypeRenlanix values.
    /// </summary>
    public sealed class DataTypeHelperNewMiddleware
    {
        private const ushort Bs8ByteSize = 1;
        private const ushort Bs16ByteSize = 2;
        private const ushort Bs32ByteSize = 4;
        private const ushort Bs64ByteSize = 8;
        private const ushort SizeOfS10 = 12;
        private const ushort SizeOfS20 = 22;
        private const ushort SizeOfS30 = 32;
        private const ushort SizeOfS40 = 42;
        private const ushort U16Size = 2;
        private const ushort SingleByteSize = 1;
        private const ushort I32ByteSize = 4;
        private const ushort Os8ByteSize = 8;
        private const ushort Os16ByteSize = 16;
        private const ushort Os24ByteSize = 24;
        private const ushort Os32ByteSize = 32;
        private const ushort Os48ByteSize = 48;
        private const ushort Os64ByteSize = 64;
        private const ushort DrvCmd4Size = 4;
        private const ushort FloatSize = 4;

        public static bool IsNumber(ushort type)
        {
            // A type counts as a number only if it is one of the four unsigned or two signed
            // integer codes; Boolean, Float, the Bs codes and the octet-string codes all return
            // false.
            return IsUnsignedInt(type) || IsSignedInt(type);
        }

        public static bool IsSignedInt(ushort type)
        {
            // Only I16 and I32 are signed in this set.
            return type == (ushort)DataTypeRenlanix.I16 || type == (ushort)DataTypeRenlanix.I32;
        }

        public static bool IsUnsignedInt(ushort type)
        {
            // Mmss01 is grouped with the unsigned integers, so IsNumber and IsUnsignedInt are true
            // for it as well as IsMmss01.
            return type == (ushort)DataTypeRenlanix.U16 || type == (ushort)DataTypeRenlanix.U8 || type == (ushort)DataTypeRenlanix.U32
                || type == (ushort)DataTypeRenlanix.Mmss01;
        }

        public static bool IsString(ushort type)
        {
            // Only these four codes are strings; octet-string codes are not included.
            return type == (ushort)DataTypeRenlanix.S10 || type == (ushort)DataTypeRenlanix.S20
                || type == (ushort)DataTypeRenlanix.S30 || type == (ushort)DataTypeRenlanix.S40;
        }

        public static bool IsI16(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.I16;
        }

        public static bool IsI32(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.I32;
        }

        public static bool IsU16(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.U16;
        }

        public static bool IsU8(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.U8;
        }

        public static bool IsU32(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.U32;
        }

        public static bool IsS10(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.S10;
        }

        public static bool IsS20(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.S20;
        }

        public static bool IsS30(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.S30;
        }

        public static bool IsS40(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.S40;
        }

        public static bool IsBoolean(ushort type)
        {
            // Boolean is checked on its own and belongs to none of the group checks.
            return type == (ushort)DataTypeRenlanix.Boolean;
        }

        public static bool IsEwc(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Ewc;
        }

        public static bool IsOctetString(ushort type)
        {
            // Covers eight octet-string codes from Os4 to Os128, each of which also has its own
            // single check below.
            return type == (ushort)DataTypeRenlanix.Os4 || type == (ushort)DataTypeRenlanix.Os8 || type == (ushort)DataTypeRenlanix.Os16
                || type == (ushort)DataTypeRenlanix.Os24 || type == (ushort)DataTypeRenlanix.Os32
                || type == (ushort)DataTypeRenlanix.Os48 || type == (ushort)DataTypeRenlanix.Os64
                || type == (ushort)DataTypeRenlanix.Os128;
        }

        public static bool IsOS4(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os4;
        }

        public static bool IsOS8(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os8;
        }

        public static bool IsOS16(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os16;
        }

        public static bool IsOS24(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os24;
        }

        public static bool IsOS32(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os32;
        }

        public static bool IsOS48(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os48;
        }

        public static bool IsOS64(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os64;
        }

        public static bool IsOS128(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Os128;
        }

        public static bool IsBs16(ushort type)
        {
            // Only Bs16, Bs32 and Bs64 have checks, and none of them is part of IsNumber.
            return type == (ushort)DataTypeRenlanix.Bs16;
        }

        public static bool IsBs32(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Bs32;
        }

        public static bool IsBs64(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Bs64;
        }

        public static bool IsMmss01(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.Mmss01;
        }

        public static bool IsFloat(ushort type)
        {
            // Float is not part of IsNumber, which covers only integer codes.
            return type == (ushort)DataTypeRenlanix.Float;
        }

        public static bool IsDrvCmd4(ushort type)
        {
            // DrvCmd4 has only this single check and appears in no group check.
            return type == (ushort)DataTypeRenlanix.DrvCmd4;
        }

        public static bool IsLongDefaultValue(ushort type)
        {
            // The raw code is cast to the enum without a range check; in C# such a cast never
            // throws, so an unknown code is passed to GetDataTypeSize as is. Only sizes above 4
            // count as long, and a type of exactly 4 bytes does not.
            return ((DataTypeRenlanix)type).GetDataTypeSize() > 4;
        }

        public static bool IsIPV4(ushort type)
        {
            // Ipv4 is included in no group check, so IsNumber and IsOctetString are false for it.
            return type == (ushort)DataTypeRenlanix.Ipv4;
        }
    }
}
