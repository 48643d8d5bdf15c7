namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor.OldSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataSerieType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string procDataIdField;

        private string procDataNameField;

        private string unitField;

        private PlotType typeField;

        private int chartIndexField;

        private string colorField;

        private DataPointType[] dataPointsField;

        private DataSerieTypeChartType chartTypeField;

        private bool chartTypeFieldSpecified;

        public string ProcDataId
        {
            get
            {
                return this.procDataIdField;
            }
            set
            {
                this.procDataIdField = value;
                this.RaisePropertyChanged("ProcDataId");
            }
        }

        public string ProcDataName
        {
            get
            {
                return this.procDataNameField;
            }
            set
            {
                this.procDataNameField = value;
                this.RaisePropertyChanged("ProcDataName");
            }
        }

        public string Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }

        public PlotType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        public int ChartIndex
        {
            get
            {
                return this.chartIndexField;
            }
            set
            {
                this.chartIndexField = value;
                this.RaisePropertyChanged("ChartIndex");
            }
        }

        public string Color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
                this.RaisePropertyChanged("Color");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("DataPoint", IsNullable = false)]
        public DataPointType[] DataPoints
        {
            get
            {
                return this.dataPointsField;
            }
            set
            {
                this.dataPointsField = value;
                this.RaisePropertyChanged("DataPoints");
            }
        }

        public DataSerieTypeChartType ChartType
        {
            get
            {
                return this.chartTypeField;
            }
            set
            {
                this.chartTypeField = value;
                this.RaisePropertyChanged("ChartType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChartTypeSpecified
        {
            get
            {
                return this.chartTypeFieldSpecified;
            }
            set
            {
                this.chartTypeFieldSpecified = value;
                this.RaisePropertyChanged("ChartTypeSpecified");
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
