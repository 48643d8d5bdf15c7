/*
 * Loads and saves the firmware compatibility rule set as XML, either from a user file or from an
 * embedded default resource. The last document loaded or saved is kept in CompatibilityFile.
 * FilePath is null after loading the default, which IsLoadedFromUserFile reports. The XML classes
 * below define the document: a versioned root with device groups, each keyed by product type and
 * an optional variant and holding rules.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files
{
    public class FirmwareCompatibilityFileService
    {
        public string FileName => "FirmwareCompatibilityRules.xml";

        public bool IsLoadedFromUserFile => FilePath != null;
        public string FilePath { get; private set; }
        public XMLFirmwareCompatibilityFile CompatibilityFile { get; private set; }

        /// <summary>
        /// Version is raised before writing, so each save stores a higher number. Any exception,
        /// including a null CompatibilityFile, returns false. A failed write still leaves the
        /// in-memory Version raised and FilePath unchanged.
        /// </summary>
        public bool Save(string filePath)
        {
            try
            {
                CompatibilityFile.Version++;
                XmlHelper.SerializeObject(CompatibilityFile, filePath);
                FilePath = filePath;

                return true;
            }
            catch { return false; }
        }

        public XMLFirmwareCompatibilityFile Load(string filePath)
        {
            // A missing file returns null and keeps the previously loaded document and path.
            if (!File.Exists(filePath))
            {
                return null;
            }

            CompatibilityFile = XmlHelper.DeserializeObject<XMLFirmwareCompatibilityFile>(filePath);
            FilePath = filePath;

            return CompatibilityFile;
        }

        public XMLFirmwareCompatibilityFile Load()
        {
            // The resource is looked up relative to XMLFirmwareCompatibilityFile's type under
            // FileName. FilePath is reset so later saves count as new user files.
            var resourceStream = EmbeddedResourceLoader.LoadResource(typeof(XMLFirmwareCompatibilityFile), FileName);
            CompatibilityFile = XmlHelper.DeserializeObject<XMLFirmwareCompatibilityFile>(resourceStream);
            FilePath = null;

            return CompatibilityFile;
        }
    }
    [XmlRoot]
    public class XMLFirmwareCompatibilityFile
    {
        [XmlAttribute]
        public int Version { get; set; }

        /// <summary>
        /// Groups are written as repeated Device elements directly under the root, with no wrapping
        /// element.
        /// </summary>
        [XmlElement("Device")]
        public List<XMLFirmwareDeviceGroup> DeviceGroups { get; set; } = new List<XMLFirmwareDeviceGroup>();

        public XMLFirmwareCompatibilityFile() { }
        public XMLFirmwareCompatibilityFile(List<XMLFirmwareDeviceGroup> deviceGroups)
        {
            DeviceGroups.AddRange(deviceGroups);
        }
    }

    public class XMLFirmwareDeviceGroup
    {
        /// <summary>
        /// Rebuilt from the stored integer and variant on each read and never serialised.
        /// </summary>
        [XmlIgnore]
        public ProductVariant ProductVariant => new ProductVariant((ProductType)ProductTypeValue, Variant);

        [XmlAttribute]
        public int ProductTypeValue { get; set; }

        [XmlElement]
        public int? Variant { get; set; }
        /// <summary>
        /// XmlSerializer writes Variant only when this is true. The constructor sets it from
        /// HasValue, while the parameterless constructor leaves it false.
        /// </summary>
        [XmlIgnore]
        public bool VariantSpecified { get; set; }

        [XmlElement("Rule")]
        public List<XMLFirmwareRule> FirmwareRules { get; set; } = new List<XMLFirmwareRule>();

        public XMLFirmwareDeviceGroup() { }
        public XMLFirmwareDeviceGroup(ProductVariant productVariant, IEnumerable<XMLFirmwareRule> firmwareRules)
        {
            Variant = productVariant.Variant;
            VariantSpecified = Variant.HasValue;
            ProductTypeValue = (int)productVariant.ProductType;

            FirmwareRules.AddRange(firmwareRules);
        }

        public override string ToString() => ProductVariant.ToString();
    }

    public class XMLFirmwareRule
    {
        [XmlElement("RuleString")]
        public string RuleString { get; set; }

        [XmlElement("VersionString")]
        public string VersionString { get; set; }

        /// <summary>
        /// Get-only, so XmlSerializer skips this property. It is set only by the constructor and is
        /// null on a deserialised rule. The same holds for DisplayVersionString.
        /// </summary>
        [XmlElement("DisplayRuleString")]
        public string DisplayRuleString { get; }

        [XmlElement("DisplayVersionString")]
        public string DisplayVersionString { get; }

        [XmlAttribute]
        public string ID { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string DescriptionDeveloper { get; set; }

        [XmlAttribute]
        public string DescriptionService { get; set; }

        public XMLFirmwareRule() { }
        /// <summary>
        /// The parsable strings go to the serialised RuleString and VersionString. The display
        /// strings stay in memory only.
        /// </summary>
        public XMLFirmwareRule(string id, string name, string descriptionDeveloper, string descriptionService, string parsableRuleString, string parsableVersionString, string displayRuleString, string displayVersionString)
        {
            ID = id;
            Name = name;
            DescriptionDeveloper = descriptionDeveloper;
            DescriptionService = descriptionService;
            RuleString = parsableRuleString;
            VersionString = parsableVersionString;
            DisplayRuleString = displayRuleString;
            DisplayVersionString = displayVersionString;
        }

        public override string ToString() => ID + " - " + Name;
    }
}
