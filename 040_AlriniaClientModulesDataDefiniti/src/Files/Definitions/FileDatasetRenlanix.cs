/*
 * XML model of a UserDataset document: lists of parameter, process-data and channel values plus
 * device metadata. Load deserializes it through XmlHelper. Each Specified flag follows the
 * XmlSerializer convention of marking whether its element is present. DataObjects builds a
 * combined list of Parameter and ProcData on first access and then keeps it, leaving out Channels.
 * The product type comes from parameter PRM_3633 and falls back to DeviceType.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

// ReSharper disable OmitXmlDeclaration

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions
{
    /// <summary>
    /// The root element is UserDataset with no namespace, and a null root is not allowed.
    /// </summary>
    [XmlRoot("UserDataset", Namespace = "", IsNullable = false)]
    public class FileDatasetRenlanix
    {
        public FileDatasetRenlanix()
        {
        }

        // ReSharper disable once InconsistentNaming
        [ XmlAttribute( "space", Namespace = "http://www.w3.org/XML/1998/namespace")]
        public string Space = "preserve";

        // ReSharper disable once InconsistentNaming
        [XmlElement("Parameter")]
        public List<FileDataObjectValueRenlanix> Parameter { get; set; } = new List<FileDataObjectValueRenlanix>();

        // ReSharper disable once InconsistentNaming
        [XmlElement("ProcData")]
        public List<FileDataObjectValueRenlanix> ProcData { get; set; } = new List<FileDataObjectValueRenlanix>();
        
        // ReSharper disable once InconsistentNaming
        [XmlElement("Channels")]
        public List<FileDataObjectValueRenlanix> Channels { get; set; } = new List<FileDataObjectValueRenlanix>();

        /// <remarks/>
        [ XmlElement]
        public string Version { get; set; }

        /// <remarks/>
        [ XmlElement]
        public string Timestamp { get; set; }

        /// <remarks/>
        [ XmlElement]
        public string Name { get; set; }

        /// <remarks/>
        [ XmlElement]
        public string Description { get; set; }

        /// <remarks/>
        [ XmlElement]
        public string DeviceId { get; set; }

        /// <remarks/>
        [ XmlElement]
        public string DeviceName { get; set; }

        /// <remarks/>
        [ XmlElement]
        public uint Source { get; set; }

        /// <remarks/>
        [ XmlIgnore]
        public bool SourceSpecified { get; set; }

        /// <remarks/>
        [ XmlElement]
        public ushort DeviceType { get; set; }

        /// <remarks/>
        [ XmlIgnore]
        public bool DeviceTypeSpecified { get; set; }

        /// <remarks/>
        [ XmlElement]
        public int DeviceVariant { get; set; }

        /// <remarks/>
        [ XmlIgnore]
        public bool DeviceVariantSpecified { get; set; }

        /// <remarks/>
        [ XmlElement]
        public uint DataDefPrzCrc { get; set; }

        /// <remarks/>
        [ XmlIgnore]
        public bool DataDefPrzCrcSpecified { get; set; }

        [XmlIgnore]
        private List<FileDataObjectValueRenlanix> _dataObjects;

        /// <summary>
        /// Built once and cached, so later changes to the Parameter or ProcData lists are not
        /// reflected.
        /// </summary>
        [ XmlIgnore ]
        public List<FileDataObjectValueRenlanix> DataObjects => _dataObjects ?? (_dataObjects = GetDataObjects());

        /// <summary>
        /// Uses the device ident type when one is found and otherwise casts the raw DeviceType. Any
        /// exception, including one thrown by the mapping, returns INVALID.
        /// </summary>
        public ProductType GetProductType()
        {
            try
            {
                var deviceIdentType = GetDeviceIdentType();
                return deviceIdentType != DeviceIdentType.INVALID ? deviceIdentType.MapToProductType() : (ProductType) DeviceType;
            }
            catch
            {
                return ProductType.INVALID;
            }
        }

        public DeviceIdentType GetDeviceIdentType()
        {
            try
            {
                // Only the first entry with this ID is used; duplicates are ignored.
                var productTypeDataObject = Parameter.FirstOrDefault(x => x.Id == "PRM_3633");

                if (productTypeDataObject != null && !string.IsNullOrEmpty(productTypeDataObject.Value))
                    return (DeviceIdentType) int.Parse(productTypeDataObject.Value);
                return DeviceIdentType.INVALID;
            }
            catch (System.Exception)
            {
                return DeviceIdentType.INVALID;
            }
        }

        /// <summary>
        /// Returns null when the DeviceVariant element was absent.
        /// </summary>
        public int? GetVariant() => DeviceVariantSpecified ? DeviceVariant : null;

        public static FileDatasetRenlanix Load(string fileName)
        {
            return XmlHelper.DeserializeObject<FileDatasetRenlanix>(fileName);
        }

        private List<FileDataObjectValueRenlanix> GetDataObjects()
        {
            // Copies into a new list so the cache is separate from Parameter, with the Parameter
            // entries first and then the ProcData entries.
            var temp = new List<FileDataObjectValueRenlanix>(Parameter);
            temp.AddRange(ProcData);
            return temp;
        }

    }
}
