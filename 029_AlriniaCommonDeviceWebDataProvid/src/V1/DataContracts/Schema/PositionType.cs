namespace Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    public class PositionType
    {

        private string noField;

        private string articleNoField;

        private string descriptionField;

        private string quantityField;

        private string weekOfDeliveryField;

        private string[] serialNumbersField;

        private DocumentType[] documentsField;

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
        public string ArticleNo
        {
            get
            {
                return this.articleNoField;
            }
            set
            {
                this.articleNoField = value;
            }
        }

        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public string WeekOfDelivery
        {
            get
            {
                return this.weekOfDeliveryField;
            }
            set
            {
                this.weekOfDeliveryField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItem("SerialNo", IsNullable = false)]
        public string[] SerialNumbers
        {
            get
            {
                return this.serialNumbersField;
            }
            set
            {
                this.serialNumbersField = value;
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
    }
}
