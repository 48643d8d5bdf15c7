/*
 * Attribute carrying one integer order for an enum field; at most one may be applied per field.
 */
using System;

namespace Alrinia.Common.DataDefinition.Renlanix.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    internal class EnumOrderAttribute : Attribute
    {
        public int Order { get; set; }

        public EnumOrderAttribute(int order)
        {
            Order = order;
        }
    }
}
