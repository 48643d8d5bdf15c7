/*
 * Data contract with a name, a value and an error text; all three members take part in
 * serialization.
 */
using System.Runtime.Serialization;

#pragma warning disable CS1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
    [DataContract]
    public class TpsMerkmal
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string ErrorText { get; set; }
    }
}
