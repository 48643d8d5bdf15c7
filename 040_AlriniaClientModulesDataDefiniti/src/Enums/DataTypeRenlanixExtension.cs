/*
 * Reads the DataTypeSize attribute on a DataTypeRenlanix member and returns its Value, or 0 when
 * the member has no such attribute, since the failed cast yields null.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System.ComponentModel.DataAnnotations;
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums
{
    public static class DataTypeRenlanixExtension
    {
        public static UInt32 GetDataTypeSize(this DataTypeRenlanix obj)
        {
            return (EnumHelper<DataTypeRenlanix>.GetAttribute(obj, typeof(DataTypeSize)) as DataTypeSize)?.Value ?? 0;
        }
    }
}
