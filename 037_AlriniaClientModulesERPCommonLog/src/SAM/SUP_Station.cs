namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_Station", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_Station
    {
        
        private string ArtikelBezeichnungField;
        
        private string ArtikelNrField;
        
        private long IdBehaelterField;
        
        private string LagerfachField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelBezeichnung
        {
            get
            {
                return this.ArtikelBezeichnungField;
            }
            set
            {
                this.ArtikelBezeichnungField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelNr
        {
            get
            {
                return this.ArtikelNrField;
            }
            set
            {
                this.ArtikelNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdBehaelter
        {
            get
            {
                return this.IdBehaelterField;
            }
            set
            {
                this.IdBehaelterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lagerfach
        {
            get
            {
                return this.LagerfachField;
            }
            set
            {
                this.LagerfachField = value;
            }
        }
    }
}
