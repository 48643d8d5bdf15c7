using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Models
{
    /// <summary>
    /// A key/value pair the XmlSerializer can write and read back (KeyValuePair has no setters).
    /// </summary>
    public class SerializableKeyValuePair<TKey, TValue>
    {
        public SerializableKeyValuePair()
        {
        }

        public SerializableKeyValuePair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        [XmlAttribute("Key")]
        public TKey Key { get; set; }

        [XmlAttribute("Value")]
        public TValue Value { get; set; }
    }
}
