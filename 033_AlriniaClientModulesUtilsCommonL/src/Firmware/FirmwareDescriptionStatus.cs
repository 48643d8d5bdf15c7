using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum FirmwareDescriptionStatus
    {
        Undefined,
        Blocked,
        ReleaseForProduction,
        ReleaseForService,
        Test,
    }
}
