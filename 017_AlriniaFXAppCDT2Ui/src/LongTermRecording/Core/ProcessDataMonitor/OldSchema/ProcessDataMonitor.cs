using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor.OldSchema
{
    ///  <remarks/>
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    public enum PlotType
    {
        Undefined,
        Numerical,
        Boolean,
        Enumeration,
    }

    ///  <remarks/>
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum DataSerieTypeChartType
    {
        LineSymbols,
        StepSymbols,
    }
}
