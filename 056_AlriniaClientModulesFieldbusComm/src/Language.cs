/*
 * One named text table; InitFromXml files its ValueList under TextDe when named "de", else TextEn.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public class Language
    {
        [XmlAttribute]
        public string Name { get; set; }

        public ValueItem[] ValueList { get; set; }
    }
}
