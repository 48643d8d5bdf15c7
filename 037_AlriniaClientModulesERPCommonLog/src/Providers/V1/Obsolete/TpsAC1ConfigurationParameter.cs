/*
 * A string name/value pair marked DataContract and DataMember so the data contract serializer can
 * carry it.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete {
    [DataContract]
    public class TpsAC1ConfigurationParameter {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
