namespace Alrinia.FX.App.CDT2.Ui.LiveView.Schema {
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class AlriniaLiveView : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dateField;
        
        private string deviceTypeField;
        
        private string commissioningNoField;
        
        private string worksNoField;
        
        private AlriniaLiveViewSeries[] seriesField;
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("Date");
            }
        }
        
        public string DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
                this.RaisePropertyChanged("DeviceType");
            }
        }
        
        public string CommissioningNo {
            get {
                return this.commissioningNoField;
            }
            set {
                this.commissioningNoField = value;
                this.RaisePropertyChanged("CommissioningNo");
            }
        }

        public string WorksNo {
            get {
                return this.worksNoField;
            }
            set {
                this.worksNoField = value;
                this.RaisePropertyChanged("WorksNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Series")]
        public AlriniaLiveViewSeries[] Series {
            get {
                return this.seriesField;
            }
            set {
                this.seriesField = value;
                this.RaisePropertyChanged("Series");
            }
        }
        
        private AlriniaLiveViewTripTorque tripTorqueField;
        
        public AlriniaLiveViewTripTorque TripTorque {
            get {
                return this.tripTorqueField;
            }
            set {
                this.tripTorqueField = value;
                this.RaisePropertyChanged("TripTorque");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AlriniaLiveViewSeries : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string descriptionField;
        
        private AlriniaLiveViewSeriesPoint[] dataPointsField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Point", IsNullable=false)]
        public AlriniaLiveViewSeriesPoint[] DataPoints {
            get {
                return this.dataPointsField;
            }
            set {
                this.dataPointsField = value;
                this.RaisePropertyChanged("DataPoints");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AlriniaLiveViewSeriesPoint : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime xField;
        
        private double yField;
        
        public System.DateTime X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
                this.RaisePropertyChanged("X");
            }
        }
        
        public double Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
                this.RaisePropertyChanged("Y");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AlriniaLiveViewTripTorque : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double openWarnField;
        
        private double openLimitField;
        
        private double closeWarnField;
        
        private double closeLimitField;
        
        public double OpenWarn {
            get {
                return this.openWarnField;
            }
            set {
                this.openWarnField = value;
                this.RaisePropertyChanged("OpenWarn");
            }
        }
        
        public double OpenLimit {
            get {
                return this.openLimitField;
            }
            set {
                this.openLimitField = value;
                this.RaisePropertyChanged("OpenLimit");
            }
        }
        
        public double CloseWarn {
            get {
                return this.closeWarnField;
            }
            set {
                this.closeWarnField = value;
                this.RaisePropertyChanged("CloseWarn");
            }
        }
        
        public double CloseLimit {
            get {
                return this.closeLimitField;
            }
            set {
                this.closeLimitField = value;
                this.RaisePropertyChanged("CloseLimit");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
