/*
 * Id and value pair, one for each entry in the settings XML list; XmlSerializer needs the
 * parameterless constructor.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class SavedSetting
    {
        public string Id { get; set; }
        public object Value { get; set; }

        public SavedSetting()
        {
        }

        public SavedSetting(string id, object value)
        {
            Id = id;
            Value = value;
        }
    }
}
