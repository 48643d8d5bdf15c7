namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor.OldSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PdmChartType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private PlotType typeField;

        private int indexField;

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

        public int Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
                this.RaisePropertyChanged("Index");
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
