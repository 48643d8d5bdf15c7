/*
 * One named connection parameter: an untyped value with a Type and a description.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class ConnectionSetting
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; }
        public string Description { get; set; }
    }
}
