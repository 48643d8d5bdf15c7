using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError.Schema;

// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.8.3928.0.


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ApplicationErrorReport : object, System.ComponentModel.INotifyPropertyChanged 
{
    
    private System.DateTime dateTimeField;
    
    private string productNameField;
    
    private string productVersionField;
    
    private string operatingSystemField;
    
    private string platformField;
    
    private bool is64BitOsField;
    
    private bool is64BitProcessField;
    
    private string cPUField;
    
    private string currentCpuClockSpeedField;
    
    private string cPUCoreCountField;
    
    private string cPUUsageField;
    
    private string ramSizeField;
    
    private string ramUsageField;
    
    private string graphicsCardInfoField;
    
    private string frameworkVersionField;
    
    private string appDomainField;
    
    private string assemblyField;
    
    private string startupLocationField;
    
    private string threadIdField;
    
    private string processRamUsageField;
    
    private string currentCultureField;
    
    private ExceptionType exceptionField;
    
    private DeviceInformation deviceInformationField;
    
    public System.DateTime DateTime
    {
        get
        {
            return this.dateTimeField;
        }
        set
        {
            if (System.DateTime.Equals(this.dateTimeField, value))
            {
                return;
            }
            this.dateTimeField = value;
            this.RaisePropertyChanged("DateTime");
        }
    }
    
    public string ProductName
    {
        get
        {
            return this.productNameField;
        }
        set
        {
            if (string.Equals(this.productNameField, value))
            {
                return;
            }
            this.productNameField = value;
            this.RaisePropertyChanged("ProductName");
        }
    }
    
    public string ProductVersion
    {
        get
        {
            return this.productVersionField;
        }
        set
        {
            if (string.Equals(this.productVersionField, value))
            {
                return;
            }
            this.productVersionField = value;
            this.RaisePropertyChanged("ProductVersion");
        }
    }
    
    public string OperatingSystem
    {
        get
        {
            return this.operatingSystemField;
        }
        set
        {
            if (string.Equals(this.operatingSystemField, value))
            {
                return;
            }
            this.operatingSystemField = value;
            this.RaisePropertyChanged("OperatingSystem");
        }
    }
    
    public string Platform
    {
        get
        {
            return this.platformField;
        }
        set
        {
            if (string.Equals(this.platformField, value))
            {
                return;
            }
            this.platformField = value;
            this.RaisePropertyChanged("Platform");
        }
    }
    
    public bool Is64BitOs
    {
        get
        {
            return this.is64BitOsField;
        }
        set
        {
            if (this.is64BitOsField == value)
            {
                return;
            }
            this.is64BitOsField = value;
            this.RaisePropertyChanged("Is64BitOs");
        }
    }
    
    public bool Is64BitProcess
    {
        get
        {
            return this.is64BitProcessField;
        }
        set
        {
            if (this.is64BitProcessField == value)
            {
                return;
            }
            this.is64BitProcessField = value;
            this.RaisePropertyChanged("Is64BitProcess");
        }
    }
    
    public string CPU
    {
        get
        {
            return this.cPUField;
        }
        set
        {
            if (string.Equals(this.cPUField, value))
            {
                return;
            }
            this.cPUField = value;
            this.RaisePropertyChanged("CPU");
        }
    }
    
    public string CurrentCpuClockSpeed
    {
        get
        {
            return this.currentCpuClockSpeedField;
        }
        set
        {
            if (string.Equals(this.currentCpuClockSpeedField, value))
            {
                return;
            }
            this.currentCpuClockSpeedField = value;
            this.RaisePropertyChanged("CurrentCpuClockSpeed");
        }
    }
    
    public string CPUCoreCount
    {
        get
        {
            return this.cPUCoreCountField;
        }
        set
        {
            if (string.Equals(this.cPUCoreCountField, value))
            {
                return;
            }
            this.cPUCoreCountField = value;
            this.RaisePropertyChanged("CPUCoreCount");
        }
    }
    
    public string CPUUsage
    {
        get
        {
            return this.cPUUsageField;
        }
        set
        {
            if (string.Equals(this.cPUUsageField, value))
            {
                return;
            }
            this.cPUUsageField = value;
            this.RaisePropertyChanged("CPUUsage");
        }
    }
    
    public string RamSize
    {
        get
        {
            return this.ramSizeField;
        }
        set
        {
            if (string.Equals(this.ramSizeField, value))
            {
                return;
            }
            this.ramSizeField = value;
            this.RaisePropertyChanged("RamSize");
        }
    }
    
    public string RamUsage
    {
        get
        {
            return this.ramUsageField;
        }
        set
        {
            if (string.Equals(this.ramUsageField, value))
            {
                return;
            }
            this.ramUsageField = value;
            this.RaisePropertyChanged("RamUsage");
        }
    }
    
    public string GraphicsCardInfo
    {
        get
        {
            return this.graphicsCardInfoField;
        }
        set
        {
            if (string.Equals(this.graphicsCardInfoField, value))
            {
                return;
            }
            this.graphicsCardInfoField = value;
            this.RaisePropertyChanged("GraphicsCardInfo");
        }
    }
    
    public string FrameworkVersion
    {
        get
        {
            return this.frameworkVersionField;
        }
        set
        {
            if (string.Equals(this.frameworkVersionField, value))
            {
                return;
            }
            this.frameworkVersionField = value;
            this.RaisePropertyChanged("FrameworkVersion");
        }
    }
    
    public string AppDomain
    {
        get
        {
            return this.appDomainField;
        }
        set
        {
            if (string.Equals(this.appDomainField, value))
            {
                return;
            }
            this.appDomainField = value;
            this.RaisePropertyChanged("AppDomain");
        }
    }
    
    public string Assembly
    {
        get
        {
            return this.assemblyField;
        }
        set
        {
            if (string.Equals(this.assemblyField, value))
            {
                return;
            }
            this.assemblyField = value;
            this.RaisePropertyChanged("Assembly");
        }
    }
    
    public string StartupLocation
    {
        get
        {
            return this.startupLocationField;
        }
        set
        {
            if (string.Equals(this.startupLocationField, value))
            {
                return;
            }
            this.startupLocationField = value;
            this.RaisePropertyChanged("StartupLocation");
        }
    }
    
    public string ThreadId
    {
        get
        {
            return this.threadIdField;
        }
        set
        {
            if (string.Equals(this.threadIdField, value))
            {
                return;
            }
            this.threadIdField = value;
            this.RaisePropertyChanged("ThreadId");
        }
    }
    
    public string ProcessRamUsage
    {
        get
        {
            return this.processRamUsageField;
        }
        set
        {
            if (string.Equals(this.processRamUsageField, value))
            {
                return;
            }
            this.processRamUsageField = value;
            this.RaisePropertyChanged("ProcessRamUsage");
        }
    }
    
    public string CurrentCulture
    {
        get
        {
            return this.currentCultureField;
        }
        set
        {
            if (string.Equals(this.currentCultureField, value))
            {
                return;
            }
            this.currentCultureField = value;
            this.RaisePropertyChanged("CurrentCulture");
        }
    }
    
    public ExceptionType Exception
    {
        get
        {
            return this.exceptionField;
        }
        set
        {
            if (object.Equals(this.exceptionField, value))
            {
                return;
            }
            this.exceptionField = value;
            this.RaisePropertyChanged("Exception");
        }
    }
    
    public DeviceInformation DeviceInformation
    {
        get
        {
            return this.deviceInformationField;
        }
        set
        {
            if (object.Equals(this.deviceInformationField, value))
            {
                return;
            }
            this.deviceInformationField = value;
            this.RaisePropertyChanged("DeviceInformation");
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ExceptionType : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string typeField;
    
    private string messageField;
    
    private string classField;
    
    private string functionField;
    
    private string fileNameField;
    
    private string lineNumberField;
    
    private string iLOffsetField;
    
    private string stackTraceField;
    
    private ExceptionType innerExceptionField;
    
    public string Type {
        get {
            return this.typeField;
        }
        set {
            if (string.Equals(this.typeField, value)) {
                return;
            }
            this.typeField = value;
            this.RaisePropertyChanged("Type");
        }
    }
    
    public string Message {
        get {
            return this.messageField;
        }
        set {
            if (string.Equals(this.messageField, value))
            {
                return;
            }
            this.messageField = value;
            this.RaisePropertyChanged("Message");
        }
    }
    
    public string Class {
        get {
            return this.classField;
        }
        set {
            if (string.Equals(this.classField, value)) {
                return;
            }
            this.classField = value;
            this.RaisePropertyChanged("Class");
        }
    }
    
    public string Function {
        get {
            return this.functionField;
        }
        set {
            if (string.Equals(this.functionField, value)) {
                return;
            }
            this.functionField = value;
            this.RaisePropertyChanged("Function");
        }
    }
    
    public string FileName {
        get {
            return this.fileNameField;
        }
        set {
            if (string.Equals(this.fileNameField, value))
            {
                return;
            }
            this.fileNameField = value;
            this.RaisePropertyChanged("FileName");
        }
    }
    
    public string LineNumber {
        get {
            return this.lineNumberField;
        }
        set {
            if (string.Equals(this.lineNumberField, value))
            {
                return;
            }
            this.lineNumberField = value;
            this.RaisePropertyChanged("LineNumber");
        }
    }
    
    public string ILOffset {
        get {
            return this.iLOffsetField;
        }
        set {
            if (string.Equals(this.iLOffsetField, value)) {
                return;
            }
            this.iLOffsetField = value;
            this.RaisePropertyChanged("ILOffset");
        }
    }
    
    public string StackTrace {
        get {
            return this.stackTraceField;
        }
        set {
            if (string.Equals(this.stackTraceField, value))
            {
                return;
            }
            this.stackTraceField = value;
            this.RaisePropertyChanged("StackTrace");
        }
    }
    
    public ExceptionType InnerException {
        get {
            return this.innerExceptionField;
        }
        set {
            if (object.Equals(this.innerExceptionField, value)) {
                return;
            }
            this.innerExceptionField = value;
            this.RaisePropertyChanged("InnerException");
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class DeviceInformation : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string deviceTypeField;
    
    private string firmwareVersionField;
    
    private string dataDefinitionVersionField;
    
    private string userLevelField;
    
    private string connectionStatusField;
    
    private string deviceStatusField;
    
    private string serialNumberField;
    
    private string langIdField;
    
    public string DeviceType {
        get {
            return this.deviceTypeField;
        }
        set {
            if (string.Equals(this.deviceTypeField, value)) {
                return;
            }
            this.deviceTypeField = value;
            this.RaisePropertyChanged("DeviceType");
        }
    }
    
    public string FirmwareVersion {
        get {
            return this.firmwareVersionField;
        }
        set {
            if (string.Equals(this.firmwareVersionField, value))
            {
                return;
            }
            this.firmwareVersionField = value;
            this.RaisePropertyChanged("FirmwareVersion");
        }
    }
    
    public string DataDefinitionVersion {
        get {
            return this.dataDefinitionVersionField;
        }
        set {
            if (string.Equals(this.dataDefinitionVersionField, value))
            {
                return;
            }
            this.dataDefinitionVersionField = value;
            this.RaisePropertyChanged("DataDefinitionVersion");
        }
    }
    
    public string UserLevel {
        get {
            return this.userLevelField;
        }
        set {
            if (string.Equals(this.userLevelField, value)) {
                return;
            }
            this.userLevelField = value;
            this.RaisePropertyChanged("UserLevel");
        }
    }
    
    public string ConnectionStatus {
        get {
            return this.connectionStatusField;
        }
        set {
            if (string.Equals(this.connectionStatusField, value))
            {
                return;
            }
            this.connectionStatusField = value;
            this.RaisePropertyChanged("ConnectionStatus");
        }
    }
    
    public string DeviceStatus {
        get {
            return this.deviceStatusField;
        }
        set {
            if (string.Equals(this.deviceStatusField, value))
            {
                return;
            }
            this.deviceStatusField = value;
            this.RaisePropertyChanged("DeviceStatus");
        }
    }
    
    public string SerialNumber {
        get {
            return this.serialNumberField;
        }
        set {
            if (string.Equals(this.serialNumberField, value))
            {
                return;
            }
            this.serialNumberField = value;
            this.RaisePropertyChanged("SerialNumber");
        }
    }
    
    public string LangId {
        get {
            return this.langIdField;
        }
        set {
            if (string.Equals(this.langIdField, value))
            {
                return;
            }
            this.langIdField = value;
            this.RaisePropertyChanged("LangId");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Convert the device information to a readable string
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        if (!string.IsNullOrEmpty(FirmwareVersion))
        {
            sb.AppendLine("Firmware version: " + FirmwareVersion);
        }

        if (!string.IsNullOrEmpty(DataDefinitionVersion))
        {
            sb.AppendLine("Datadefinition version: " + DataDefinitionVersion);
        }

        if (!string.IsNullOrEmpty(DeviceType))
        {
            sb.AppendLine("Device type: " + DeviceType);
        }

        if (!string.IsNullOrEmpty(UserLevel))
        {
            sb.AppendLine("User level: " + UserLevel);
        }

        if (!string.IsNullOrEmpty(ConnectionStatus))
        {
            sb.AppendLine("Connection status: " + ConnectionStatus);
        }
        if (!string.IsNullOrEmpty(DeviceStatus))
        {
            sb.AppendLine("Device status: " + DeviceStatus);
        }

        if (!string.IsNullOrEmpty(SerialNumber))
        {
            sb.AppendLine("Serial number: " + SerialNumber);
        }

        if (!string.IsNullOrEmpty(LangId))
        {
            sb.AppendLine("Language id: " + LangId);
        }
        return sb.ToString();
    }

    public static string ConvertDeviceStatusToString(string[] activeProcData)
    {
        var result = "";
        foreach (var s in activeProcData)
        {
            result += s + ";";
        }

        return result;
    }
}
