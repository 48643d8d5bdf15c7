/*
 * Attribute that tags a member with an unsigned size value, readable and settable.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes
{
    public class DataTypeSize : Attribute
    {
        public uint Value { get; set; }
        public DataTypeSize(uint value)
        {
            Value = value;
        }
    }
}
