namespace Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class Order
    {

        private string noField;

        private CompanyEnum companyField;

        private PositionType[] positionsField;

        private DocumentType[] documentsField;

        private CustomerDataType customerDataField;

        private bool isBSAField;

        private string bSATextField;

        /// <remarks/>
        public Order()
        {
            this.isBSAField = false;
        }

        /// <remarks/>
        public string No
        {
            get
            {
                return this.noField;
            }
            set
            {
                this.noField = value;
            }
        }

        /// <remarks/>
        public CompanyEnum Company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItem("Position", IsNullable = false)]
        public PositionType[] Positions
        {
            get
            {
                return this.positionsField;
            }
            set
            {
                this.positionsField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItem("Document", IsNullable = false)]
        public DocumentType[] Documents
        {
            get
            {
                return this.documentsField;
            }
            set
            {
                this.documentsField = value;
            }
        }

        /// <remarks/>
        public CustomerDataType CustomerData
        {
            get
            {
                return this.customerDataField;
            }
            set
            {
                this.customerDataField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute(false)]
        public bool isBSA
        {
            get
            {
                return this.isBSAField;
            }
            set
            {
                this.isBSAField = value;
            }
        }

        /// <remarks/>
        public string BSAText
        {
            get
            {
                return this.bSATextField;
            }
            set
            {
                this.bSATextField = value;
            }
        }
    }
}
