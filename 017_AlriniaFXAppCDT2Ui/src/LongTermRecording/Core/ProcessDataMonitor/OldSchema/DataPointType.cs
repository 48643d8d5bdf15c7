namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor.OldSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataPointType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private double xField;

        private double yField;

        private string dataPointLabelField;

        private bool pinLabelField;

        private bool pinLabelFieldSpecified;

        public double X
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
                this.RaisePropertyChanged("X");
            }
        }

        public double Y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
                this.RaisePropertyChanged("Y");
            }
        }

        public string DataPointLabel
        {
            get
            {
                return this.dataPointLabelField;
            }
            set
            {
                this.dataPointLabelField = value;
                this.RaisePropertyChanged("DataPointLabel");
            }
        }

        public bool PinLabel
        {
            get
            {
                return this.pinLabelField;
            }
            set
            {
                this.pinLabelField = value;
                this.RaisePropertyChanged("PinLabel");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PinLabelSpecified
        {
            get
            {
                return this.pinLabelFieldSpecified;
            }
            set
            {
                this.pinLabelFieldSpecified = value;
                this.RaisePropertyChanged("PinLabelSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
