namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor.OldSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class ProcDataMonitorDataFile : object, System.ComponentModel.INotifyPropertyChanged
    {

        private PdmChartType[] chartsField;

        private DataSerieType[] dataSeriesField;

        private CursorType[] cursorsField;

        private string worksNumberField;

        private string commissioningNumberField;

        [System.Xml.Serialization.XmlArrayItemAttribute("PdmChart", IsNullable = false)]
        public PdmChartType[] Charts
        {
            get
            {
                return this.chartsField;
            }
            set
            {
                this.chartsField = value;
                this.RaisePropertyChanged("Charts");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("DataSerie", IsNullable = false)]
        public DataSerieType[] DataSeries
        {
            get
            {
                return this.dataSeriesField;
            }
            set
            {
                this.dataSeriesField = value;
                this.RaisePropertyChanged("DataSeries");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Cursor", IsNullable = false)]
        public CursorType[] Cursors
        {
            get
            {
                return this.cursorsField;
            }
            set
            {
                this.cursorsField = value;
                this.RaisePropertyChanged("Cursors");
            }
        }

        public string WorksNumber
        {
            get
            {
                return this.worksNumberField;
            }
            set
            {
                this.worksNumberField = value;
                this.RaisePropertyChanged("WorksNumber");
            }
        }

        public string CommissioningNumber
        {
            get
            {
                return this.commissioningNumberField;
            }
            set
            {
                this.commissioningNumberField = value;
                this.RaisePropertyChanged("CommissioningNumber");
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
