namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
    public partial class ServiceErrorDetail
    {
        
        private string ExClassField;
        
        private string ExMessageField;
        
        private string ExSourceField;
        
        private string ExStacktraceField;
        
        private int TypField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExClass
        {
            get
            {
                return this.ExClassField;
            }
            set
            {
                this.ExClassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExMessage
        {
            get
            {
                return this.ExMessageField;
            }
            set
            {
                this.ExMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExSource
        {
            get
            {
                return this.ExSourceField;
            }
            set
            {
                this.ExSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExStacktrace
        {
            get
            {
                return this.ExStacktraceField;
            }
            set
            {
                this.ExStacktraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Typ
        {
            get
            {
                return this.TypField;
            }
            set
            {
                this.TypField = value;
            }
        }
    }
}
