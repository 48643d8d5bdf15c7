/*
 * Holds one data object value for XML as Id, Value and Status child elements. The empty
 * constructor serves XmlSerializer and the other sets all three fields. A null Status is written
 * as an element marked nil rather than left out.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions
{
    [XmlRoot("Parameter", Namespace = "", IsNullable = false)]
    public class FileDataObjectValueRenlanix
    {
        public FileDataObjectValueRenlanix()
        {
        }

        public FileDataObjectValueRenlanix(string id, string value, int? status = null)
        {
            Id = id;
            Value = value;
            Status = status;
        }

        /// <remarks/>
        [XmlElement]
        // ReSharper disable once InconsistentNaming
        public string Id { get; set; }

        // ReSharper disable once InconsistentNaming
        /// <remarks/>
        [XmlElement]
        public string Value { get; set; }

        /// <remarks/>
        [ XmlElement(IsNullable = true)]
        public int? Status { get; set; }
    }
}
