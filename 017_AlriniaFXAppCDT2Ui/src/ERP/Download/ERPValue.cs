/*
 * Holds one displayed ERP row: an identifier, a value, an optional name and an optional
 * description, set by the constructor but left writable through public setters.
 */
namespace Alrinia.FX.App.CDT2.Ui.ERP.Download
{
    public class ERPValue
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string ValueDescription { get; set; }

        public ERPValue(string id, string value, string name = null, string valueDescription = null)
        {
            ID = id;
            Name = name;
            Value = value;
            ValueDescription = valueDescription;
        }
    }
}
