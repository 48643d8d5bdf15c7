namespace Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    public class CustomerDataType
    {
        /// <remarks/>
        public CustomerType Customer { get; set; }

        /// <remarks/>
        public CustomerType DeliveryAddress { get; set; }

        /// <remarks/>
        public string OrderDate { get; set; }

        /// <remarks/>
        public string RefNo { get; set; }

        /// <remarks/>
        public string Contact { get; set; }

        /// <remarks/>
        public string Operator { get; set; }
    }
}
