namespace Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema
{
    using System.CodeDom.Compiler;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    public enum CompanyEnum
    {
        WM,
        SCB,
        SCM,
        AUMAFRANCE,
        ALRINIA,
        PRISANIA,
        PRIDATRA,
        WOF,
        SCK,
        SOLMELOR,
        GFC,
        ALRINIA1,
        PRIDATRA1,
        PRISANIA1
    }
}
