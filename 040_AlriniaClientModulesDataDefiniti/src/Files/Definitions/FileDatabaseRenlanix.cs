using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions
{
    /// <summary>
    /// Root of a saved database file; each UserDataset child element becomes one entry in Datasets.
    /// </summary>
    [XmlRoot("UserDatabase")]
    public class FileDatabaseRenlanix
    {
        /// <summary>
        /// A list of dataset values read from the device.
        /// </summary>
        [ XmlElement("UserDataset") ]
        public List<FileDatasetRenlanix> Datasets { get; set; }
    }
}
