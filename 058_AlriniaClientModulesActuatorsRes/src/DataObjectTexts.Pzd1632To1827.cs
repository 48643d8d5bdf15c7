namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class DataObjectTexts {
        
        /// <summary>
        ///Saving all changed values {0} to FRAM.
        ///If Actor is in Emergency Travel State, no Save to FRAM is possible..
        ///</summary>
        public static string PZD_1632_1 {
            get {
                // Every access runs a fresh lookup, so a change of resourceCulture or the UI
                // culture shows up on the next read. The key literal must match the resource entry
                // exactly; for a name that is not found, ResourceManager.GetString returns null
                // rather than throwing.
                return ResourceManager.GetString("PZD_1632_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0}.
        ///If Actor is in Emergency Travel State, Values will be copied from FRAM instead from Buffer.
        ///</summary>
        public static string PZD_1633_1 {
            get {
                // The {0} slot has to be filled through string.Format by the caller. Showing the
                // raw text leaves "{0}" visible.
                return ResourceManager.GetString("PZD_1633_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1634_1 {
            get {
                // This text takes two arguments. Calling string.Format with only one throws a
                // FormatException, because {1} has no value.
                return ResourceManager.GetString("PZD_1634_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1635_1 {
            get {
                return ResourceManager.GetString("PZD_1635_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1636_1 {
            get {
                // This text is the same as the one behind PZD_1635_1, but it is a separate entry
                // that can be translated on its own. Merging keys would break callers that ask for
                // this name.
                return ResourceManager.GetString("PZD_1636_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1637_1 {
            get {
                return ResourceManager.GetString("PZD_1637_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1638_1 {
            get {
                return ResourceManager.GetString("PZD_1638_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1639_1 {
            get {
                return ResourceManager.GetString("PZD_1639_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Identification Code must be numeric 
        ///and between: {0},{1}.
        ///</summary>
        public static string PZD_164_1 {
            get {
                // Entries follow the ordinal order of their key names. That is why PZD_164_1 sits
                // between PZD_1639_1 and PZD_1640_1 and not after PZD_1659_1.
                return ResourceManager.GetString("PZD_164_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_164_2 {
            get {
                // This text has no placeholder, so it can be shown as is, without string.Format.
                return ResourceManager.GetString("PZD_164_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1640_1 {
            get {
                return ResourceManager.GetString("PZD_1640_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1641_1 {
            get {
                return ResourceManager.GetString("PZD_1641_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1642_1 {
            get {
                return ResourceManager.GetString("PZD_1642_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1643_1 {
            get {
                return ResourceManager.GetString("PZD_1643_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1644_1 {
            get {
                return ResourceManager.GetString("PZD_1644_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1645_1 {
            get {
                return ResourceManager.GetString("PZD_1645_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1646_1 {
            get {
                return ResourceManager.GetString("PZD_1646_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1647_1 {
            get {
                return ResourceManager.GetString("PZD_1647_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1648_1 {
            get {
                return ResourceManager.GetString("PZD_1648_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1649_1 {
            get {
                return ResourceManager.GetString("PZD_1649_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setpoint out-of-range - Value Setpoint must be set between {0} - {1}% of Rated Position Value.
        ///</summary>
        public static string PZD_165_1 {
            get {
                // Both bounds are percentages of the rated position value. For example, arguments
                // 0 and 100 give "between 0 - 100%".
                return ResourceManager.GetString("PZD_165_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_165_2 {
            get {
                return ResourceManager.GetString("PZD_165_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1650_1 {
            get {
                return ResourceManager.GetString("PZD_1650_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1651_1 {
            get {
                return ResourceManager.GetString("PZD_1651_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1652_1 {
            get {
                return ResourceManager.GetString("PZD_1652_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1653_1 {
            get {
                return ResourceManager.GetString("PZD_1653_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1654_1 {
            get {
                return ResourceManager.GetString("PZD_1654_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1655_1 {
            get {
                return ResourceManager.GetString("PZD_1655_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1656_1 {
            get {
                return ResourceManager.GetString("PZD_1656_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1658_1 {
            get {
                return ResourceManager.GetString("PZD_1658_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1659_1 {
            get {
                return ResourceManager.GetString("PZD_1659_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setpoint out-of-range - Value Setpoint must be set between {0} - {1}% of Rated Position Value.
        ///</summary>
        public static string PZD_166_1 {
            get {
                return ResourceManager.GetString("PZD_166_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_166_2 {
            get {
                return ResourceManager.GetString("PZD_166_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1661_1 {
            get {
                return ResourceManager.GetString("PZD_1661_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1662_1 {
            get {
                return ResourceManager.GetString("PZD_1662_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delivery of {0}is rejected while the device is in {1}.
        ///</summary>
        public static string PZD_1663_1 {
            get {
                // The {0} and {1} slots are filled by the caller. The text carries no state name
                // of its own.
                return ResourceManager.GetString("PZD_1663_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Actuator is in EMERGENCY LOCAL.
        ///</summary>
        public static string PZD_1663_2 {
            get {
                return ResourceManager.GetString("PZD_1663_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delivery of {0}is rejected while the device is in {1}.
        ///</summary>
        public static string PZD_1664_1 {
            get {
                return ResourceManager.GetString("PZD_1664_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Actuator is in LOCAL SEALED.
        ///</summary>
        public static string PZD_1664_2 {
            get {
                return ResourceManager.GetString("PZD_1664_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1665_1 {
            get {
                return ResourceManager.GetString("PZD_1665_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1666_1 {
            get {
                return ResourceManager.GetString("PZD_1666_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1667_1 {
            get {
                return ResourceManager.GetString("PZD_1667_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1668_1 {
            get {
                return ResourceManager.GetString("PZD_1668_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delivery of {0}is rejected while  in Remote User State.
        ///</summary>
        public static string PZD_1669_1 {
            get {
                return ResourceManager.GetString("PZD_1669_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delivery of {0}is rejected while Device is in Emergency State Mode.
        ///</summary>
        public static string PZD_1669_2 {
            get {
                return ResourceManager.GetString("PZD_1669_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Identification Code must be numeric and between: {0},{1}.
        ///</summary>
        public static string PZD_167_1 {
            get {
                return ResourceManager.GetString("PZD_167_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_167_2 {
            get {
                return ResourceManager.GetString("PZD_167_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1670_1 {
            get {
                return ResourceManager.GetString("PZD_1670_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1671_1 {
            get {
                return ResourceManager.GetString("PZD_1671_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1672_1 {
            get {
                return ResourceManager.GetString("PZD_1672_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1673_1 {
            get {
                return ResourceManager.GetString("PZD_1673_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1674_1 {
            get {
                return ResourceManager.GetString("PZD_1674_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1675_1 {
            get {
                return ResourceManager.GetString("PZD_1675_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1676_1 {
            get {
                return ResourceManager.GetString("PZD_1676_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1677_1 {
            get {
                return ResourceManager.GetString("PZD_1677_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1678_1 {
            get {
                return ResourceManager.GetString("PZD_1678_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1679_1 {
            get {
                return ResourceManager.GetString("PZD_1679_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1680_1 {
            get {
                return ResourceManager.GetString("PZD_1680_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1681_1 {
            get {
                return ResourceManager.GetString("PZD_1681_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1682_1 {
            get {
                return ResourceManager.GetString("PZD_1682_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1683_1 {
            get {
                return ResourceManager.GetString("PZD_1683_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1684_1 {
            get {
                return ResourceManager.GetString("PZD_1684_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1685_1 {
            get {
                return ResourceManager.GetString("PZD_1685_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1686_1 {
            get {
                return ResourceManager.GetString("PZD_1686_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1687_1 {
            get {
                return ResourceManager.GetString("PZD_1687_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1688_1 {
            get {
                return ResourceManager.GetString("PZD_1688_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Maximum byte number of channel name is: {0} bytes.
        ///</summary>
        public static string PZD_1689_1 {
            get {
                // This limit counts bytes, not characters. A name whose characters take more than
                // one byte each reaches the limit with fewer characters.
                return ResourceManager.GetString("PZD_1689_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Valid Time is not valid: No of day is out of range!.
        ///</summary>
        public static string PZD_169_1 {
            get {
                return ResourceManager.GetString("PZD_169_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_169_2 {
            get {
                return ResourceManager.GetString("PZD_169_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1690_1 {
            get {
                return ResourceManager.GetString("PZD_1690_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1691_1 {
            get {
                return ResourceManager.GetString("PZD_1691_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1692_1 {
            get {
                return ResourceManager.GetString("PZD_1692_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Activation of {0}in Emergency State Mode is only possible in EM Only Mode and from LOCAL ESD.
        ///</summary>
        public static string PZD_1693_1 {
            get {
                return ResourceManager.GetString("PZD_1693_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delivery of {0}is rejected while the device is in {1}.
        ///</summary>
        public static string PZD_1694_1 {
            get {
                return ResourceManager.GetString("PZD_1694_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setting the Address {0}is only possible in the LOCAL modes before the actuator is started.
        ///Please stop the actuator (enter this dialog on maintenance panel) before.
        ///</summary>
        public static string PZD_1695_1 {
            get {
                return ResourceManager.GetString("PZD_1695_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Maximum byte number of Location name is: {0} bytes.
        ///</summary>
        public static string PZD_1696_1 {
            get {
                return ResourceManager.GetString("PZD_1696_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Activation of {0}in Emergency State Mode is only possible in EM Only Mode and from LOCAL ESD.
        ///</summary>
        public static string PZD_1697_1 {
            get {
                return ResourceManager.GetString("PZD_1697_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delivery of {0}is rejected while the device is in {1}.
        ///</summary>
        public static string PZD_1698_1 {
            get {
                return ResourceManager.GetString("PZD_1698_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setting the Inching Input Command Monitoring time {0}is only possible in the LOCAL modes before the actuator is started.
        ///Please stop the actuator (enter this dialog on maintenance panel) before.
        ///</summary>
        public static string PZD_1699_1 {
            get {
                return ResourceManager.GetString("PZD_1699_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Invalid ID name - ID must not be empty!.
        ///</summary>
        public static string PZD_17_1 {
            get {
                return ResourceManager.GetString("PZD_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_17_2 {
            get {
                return ResourceManager.GetString("PZD_17_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Valid Time is not valid: No of minute is out of range!.
        ///</summary>
        public static string PZD_170_1 {
            get {
                return ResourceManager.GetString("PZD_170_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_170_2 {
            get {
                return ResourceManager.GetString("PZD_170_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setting the Inching Output Command Monitoring time {0}is only possible in the LOCAL modes before the actuator is started.
        ///Please stop the actuator (enter this dialog on maintenance panel) before.
        ///</summary>
        public static string PZD_1700_1 {
            get {
                return ResourceManager.GetString("PZD_1700_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setting the Group {0}is only possible in the LOCAL modes.
        ///Please select a device in the Hardware Tree that is in one of the LOCAL modes.
        ///</summary>
        public static string PZD_1701_1 {
            get {
                return ResourceManager.GetString("PZD_1701_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1702_1 {
            get {
                return ResourceManager.GetString("PZD_1702_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1703_1 {
            get {
                return ResourceManager.GetString("PZD_1703_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1703_2 {
            get {
                return ResourceManager.GetString("PZD_1703_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1704_1 {
            get {
                return ResourceManager.GetString("PZD_1704_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1705_1 {
            get {
                return ResourceManager.GetString("PZD_1705_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1706_1 {
            get {
                return ResourceManager.GetString("PZD_1706_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1707_1 {
            get {
                return ResourceManager.GetString("PZD_1707_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1708_1 {
            get {
                return ResourceManager.GetString("PZD_1708_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1709_1 {
            get {
                return ResourceManager.GetString("PZD_1709_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Invalid ID of logger - ID must not be empty!.
        ///</summary>
        public static string PZD_171_1 {
            get {
                return ResourceManager.GetString("PZD_171_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_171_2 {
            get {
                return ResourceManager.GetString("PZD_171_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Setting the Group {0}is only possible in the LOCAL modes.
        ///Please select a device in the Hardware Tree that is in one of the LOCAL modes.
        ///</summary>
        public static string PZD_1710_1 {
            get {
                return ResourceManager.GetString("PZD_1710_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Error sending message ID: {0}, Data: {1}, Timeout waiting for response..
        ///</summary>
        public static string PZD_1711_1 {
            get {
                // This text shares its arguments, message ID and data, with PZD_1711_2. The two
                // differ only in the cause they report: a timeout here, an unexpected response
                // there.
                return ResourceManager.GetString("PZD_1711_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Error sending message ID: {0}, Data: {1}, Unexpected response..
        ///</summary>
        public static string PZD_1711_2 {
            get {
                return ResourceManager.GetString("PZD_1711_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///The model of the Actor is not defined. 
        ///Please set the Actor Model in Communication Setup View.
        ///</summary>
        public static string PZD_1712_1 {
            get {
                return ResourceManager.GetString("PZD_1712_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can be set only if the Actor is in Online state.
        ///</summary>
        public static string PZD_1712_2 {
            get {
                return ResourceManager.GetString("PZD_1712_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - power warning.
        ///</summary>
        public static string PZD_1713_1 {
            get {
                return ResourceManager.GetString("PZD_1713_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can be set only if the Actor is in Offline  state.
        ///</summary>
        public static string PZD_1713_2 {
            get {
                return ResourceManager.GetString("PZD_1713_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - communication control.
        ///</summary>
        public static string PZD_1714_1 {
            get {
                return ResourceManager.GetString("PZD_1714_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///The DCS does not allow the requested command from {0} location. See DCS {1}, DI-BIT {2}.
        ///</summary>
        public static string PZD_1714_2 {
            get {
                // Three arguments are needed: the location, the DCS reference and the DI bit.
                // Passing fewer makes string.Format throw.
                return ResourceManager.GetString("PZD_1714_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - power warning.
        ///</summary>
        public static string PZD_1715_1 {
            get {
                return ResourceManager.GetString("PZD_1715_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Device was put in Server DCS mode not by Configuration Software.
        ///</summary>
        public static string PZD_1715_2 {
            get {
                return ResourceManager.GetString("PZD_1715_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - fatal power failure.
        ///</summary>
        public static string PZD_1716_1 {
            get {
                return ResourceManager.GetString("PZD_1716_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - fatal power failure.
        ///</summary>
        public static string PZD_1717_1 {
            get {
                return ResourceManager.GetString("PZD_1717_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - communication control.
        ///</summary>
        public static string PZD_1718_1 {
            get {
                return ResourceManager.GetString("PZD_1718_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Power supply fault - communication control.
        ///</summary>
        public static string PZD_1719_1 {
            get {
                return ResourceManager.GetString("PZD_1719_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Maximum bit number of I/O monitoring is: {0} bits.
        ///</summary>
        public static string PZD_172_1 {
            get {
                return ResourceManager.GetString("PZD_172_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_172_2 {
            get {
                return ResourceManager.GetString("PZD_172_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Closing the device Setup window is not possible, due to missing connection.
        ///Please reconnect to device.
        ///</summary>
        public static string PZD_1720_1 {
            get {
                return ResourceManager.GetString("PZD_1720_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_1720_2 {
            get {
                return ResourceManager.GetString("PZD_1720_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Excessive oscillation detected after: {0} takeover(s) in the band: {1}.
        ///</summary>
        public static string PZD_1721_1 {
            get {
                // The first argument is a count of takeovers and the second is the band. Both are
                // inserted as they are formatted by the caller.
                return ResourceManager.GetString("PZD_1721_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_1721_2 {
            get {
                return ResourceManager.GetString("PZD_1721_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Oscillation tripped is detected: {0} (trip) + {1} (warn) = {2} takeover(s) in the last {3} minutes.
        ///The oscillation has been fixed, or the device re-initiated, or the device reset.
        ///</summary>
        public static string PZD_1722_1 {
            get {
                // Four arguments are needed, and the caller has to supply the total {2} itself.
                // With 3 trips and 2 warnings, the arguments 3, 2, 5 and 10 read "3 (trip) + 2
                // (warn) = 5 takeover(s) in the last 10 minutes".
                return ResourceManager.GetString("PZD_1722_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_1722_2 {
            get {
                return ResourceManager.GetString("PZD_1722_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Suppression of oscillation at Distributed Control System.
        ///</summary>
        public static string PZD_1724_1 {
            get {
                return ResourceManager.GetString("PZD_1724_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_1724_2 {
            get {
                return ResourceManager.GetString("PZD_1724_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///The device has entered ESD in the last {0} minutes ({1} times).
        ///Check the voltage of ESD and the "ESD Active" digital input wires.
        ///If either is not proper then the device would not behave properly.
        ///</summary>
        public static string PZD_1725_1 {
            get {
                // The first argument is the window in minutes and the second is the number of
                // entries. For example, 10 and 4 give "in the last 10 minutes (4 times)".
                return ResourceManager.GetString("PZD_1725_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_1726_1 {
            get {
                return ResourceManager.GetString("PZD_1726_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1726_2 {
            get {
                return ResourceManager.GetString("PZD_1726_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1727_1 {
            get {
                return ResourceManager.GetString("PZD_1727_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1728_1 {
            get {
                return ResourceManager.GetString("PZD_1728_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1729_1 {
            get {
                return ResourceManager.GetString("PZD_1729_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Invalid Fail-To delay - Fail-To delay must not be empty!.
        ///</summary>
        public static string PZD_173_1 {
            get {
                return ResourceManager.GetString("PZD_173_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_173_2 {
            get {
                return ResourceManager.GetString("PZD_173_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1730_1 {
            get {
                return ResourceManager.GetString("PZD_1730_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1731_1 {
            get {
                return ResourceManager.GetString("PZD_1731_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1732_1 {
            get {
                return ResourceManager.GetString("PZD_1732_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1733_1 {
            get {
                return ResourceManager.GetString("PZD_1733_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1734_1 {
            get {
                return ResourceManager.GetString("PZD_1734_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1735_1 {
            get {
                return ResourceManager.GetString("PZD_1735_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1736_1 {
            get {
                return ResourceManager.GetString("PZD_1736_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1737_1 {
            get {
                return ResourceManager.GetString("PZD_1737_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1738_1 {
            get {
                return ResourceManager.GetString("PZD_1738_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1739_1 {
            get {
                return ResourceManager.GetString("PZD_1739_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Invalid Fail-To delay - Fail-To delay must not be less 0!.
        ///</summary>
        public static string PZD_174_1 {
            get {
                return ResourceManager.GetString("PZD_174_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_174_2 {
            get {
                return ResourceManager.GetString("PZD_174_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1740_1 {
            get {
                return ResourceManager.GetString("PZD_1740_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1741_1 {
            get {
                return ResourceManager.GetString("PZD_1741_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1742_1 {
            get {
                return ResourceManager.GetString("PZD_1742_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1743_1 {
            get {
                return ResourceManager.GetString("PZD_1743_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1744_1 {
            get {
                return ResourceManager.GetString("PZD_1744_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1745_1 {
            get {
                return ResourceManager.GetString("PZD_1745_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1746_1 {
            get {
                return ResourceManager.GetString("PZD_1746_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1747_1 {
            get {
                return ResourceManager.GetString("PZD_1747_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1748_1 {
            get {
                return ResourceManager.GetString("PZD_1748_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1749_1 {
            get {
                return ResourceManager.GetString("PZD_1749_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1749_2 {
            get {
                return ResourceManager.GetString("PZD_1749_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Invalid lock time - lock time must not be empty!.
        ///</summary>
        public static string PZD_175_1 {
            get {
                return ResourceManager.GetString("PZD_175_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in Online state.
        ///</summary>
        public static string PZD_175_2 {
            get {
                return ResourceManager.GetString("PZD_175_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1750_1 {
            get {
                return ResourceManager.GetString("PZD_1750_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1750_2 {
            get {
                return ResourceManager.GetString("PZD_1750_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1751_1 {
            get {
                return ResourceManager.GetString("PZD_1751_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1752_1 {
            get {
                return ResourceManager.GetString("PZD_1752_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1753_1 {
            get {
                return ResourceManager.GetString("PZD_1753_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1754_1 {
            get {
                return ResourceManager.GetString("PZD_1754_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1755_1 {
            get {
                return ResourceManager.GetString("PZD_1755_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1756_1 {
            get {
                return ResourceManager.GetString("PZD_1756_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1757_1 {
            get {
                return ResourceManager.GetString("PZD_1757_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1758_1 {
            get {
                return ResourceManager.GetString("PZD_1758_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1759_1 {
            get {
                return ResourceManager.GetString("PZD_1759_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1760_1 {
            get {
                return ResourceManager.GetString("PZD_1760_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1761_1 {
            get {
                return ResourceManager.GetString("PZD_1761_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1762_1 {
            get {
                return ResourceManager.GetString("PZD_1762_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1763_1 {
            get {
                return ResourceManager.GetString("PZD_1763_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1764_1 {
            get {
                return ResourceManager.GetString("PZD_1764_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1765_1 {
            get {
                return ResourceManager.GetString("PZD_1765_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1766_1 {
            get {
                return ResourceManager.GetString("PZD_1766_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1767_1 {
            get {
                return ResourceManager.GetString("PZD_1767_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1768_1 {
            get {
                return ResourceManager.GetString("PZD_1768_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1769_1 {
            get {
                return ResourceManager.GetString("PZD_1769_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1769_2 {
            get {
                return ResourceManager.GetString("PZD_1769_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1770_1 {
            get {
                return ResourceManager.GetString("PZD_1770_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1771_1 {
            get {
                return ResourceManager.GetString("PZD_1771_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1771_2 {
            get {
                return ResourceManager.GetString("PZD_1771_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1772_1 {
            get {
                return ResourceManager.GetString("PZD_1772_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1772_2 {
            get {
                return ResourceManager.GetString("PZD_1772_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1773_1 {
            get {
                return ResourceManager.GetString("PZD_1773_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1774_1 {
            get {
                return ResourceManager.GetString("PZD_1774_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1775_1 {
            get {
                return ResourceManager.GetString("PZD_1775_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1776_1 {
            get {
                return ResourceManager.GetString("PZD_1776_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1777_1 {
            get {
                return ResourceManager.GetString("PZD_1777_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1778_1 {
            get {
                return ResourceManager.GetString("PZD_1778_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1779_1 {
            get {
                return ResourceManager.GetString("PZD_1779_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Current Settings in Values View will be overwritten with settings saved in FRAM!.
        ///</summary>
        public static string PZD_1780_1 {
            get {
                return ResourceManager.GetString("PZD_1780_1", resourceCulture);
            }
        }
        
        public static string PZD_1780_2 {
            get {
                // This entry follows the same lookup pattern as its neighbours, keyed by its own
                // name.
                return ResourceManager.GetString("PZD_1780_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1781_1 {
            get {
                return ResourceManager.GetString("PZD_1781_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1782_1 {
            get {
                return ResourceManager.GetString("PZD_1782_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1783_1 {
            get {
                return ResourceManager.GetString("PZD_1783_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1784_1 {
            get {
                return ResourceManager.GetString("PZD_1784_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1785_1 {
            get {
                return ResourceManager.GetString("PZD_1785_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1786_1 {
            get {
                return ResourceManager.GetString("PZD_1786_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1787_1 {
            get {
                return ResourceManager.GetString("PZD_1787_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1788_1 {
            get {
                return ResourceManager.GetString("PZD_1788_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1789_1 {
            get {
                return ResourceManager.GetString("PZD_1789_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1790_1 {
            get {
                return ResourceManager.GetString("PZD_1790_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1791_1 {
            get {
                return ResourceManager.GetString("PZD_1791_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1792_1 {
            get {
                return ResourceManager.GetString("PZD_1792_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1793_1 {
            get {
                return ResourceManager.GetString("PZD_1793_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1794_1 {
            get {
                return ResourceManager.GetString("PZD_1794_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1795_1 {
            get {
                return ResourceManager.GetString("PZD_1795_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1796_1 {
            get {
                return ResourceManager.GetString("PZD_1796_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1797_1 {
            get {
                return ResourceManager.GetString("PZD_1797_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1798_1 {
            get {
                return ResourceManager.GetString("PZD_1798_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1799_1 {
            get {
                return ResourceManager.GetString("PZD_1799_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Access control Failure detection -  lock time must not be greater than the value of the monitoring period!.
        ///</summary>
        public static string PZD_18_1 {
            get {
                return ResourceManager.GetString("PZD_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Can only be set in all online modes.
        ///</summary>
        public static string PZD_18_2 {
            get {
                return ResourceManager.GetString("PZD_18_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1800_1 {
            get {
                return ResourceManager.GetString("PZD_1800_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1801_1 {
            get {
                return ResourceManager.GetString("PZD_1801_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1802_1 {
            get {
                return ResourceManager.GetString("PZD_1802_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1803_1 {
            get {
                return ResourceManager.GetString("PZD_1803_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1804_1 {
            get {
                return ResourceManager.GetString("PZD_1804_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1805_1 {
            get {
                return ResourceManager.GetString("PZD_1805_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1806_1 {
            get {
                return ResourceManager.GetString("PZD_1806_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1807_1 {
            get {
                return ResourceManager.GetString("PZD_1807_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1808_1 {
            get {
                return ResourceManager.GetString("PZD_1808_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1809_1 {
            get {
                return ResourceManager.GetString("PZD_1809_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1810_1 {
            get {
                return ResourceManager.GetString("PZD_1810_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Change of the parameters is rejected while the device is in Emergency State Modes (valid only for  Emergency Only Modes):.
        ///</summary>
        public static string PZD_1811_1 {
            get {
                // The text ends in a colon with no placeholder, so any detail that follows has to
                // be appended by the caller.
                return ResourceManager.GetString("PZD_1811_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Change of the parameters is rejected while the device is in Emergency State Modes (valid only for  Emergency Only Modes):.
        ///</summary>
        public static string PZD_1812_1 {
            get {
                return ResourceManager.GetString("PZD_1812_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Change of the parameter is rejected while the device is in Remote User State Mode (of DCS modes: sticky or non-sticky).
        ///</summary>
        public static string PZD_1813_1 {
            get {
                return ResourceManager.GetString("PZD_1813_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Any changes of the configuration parameters are not applicable when "Enable modifications" is unticked.
        ///If you intend to change the configuration parameters, then please tick "Enable modifications" first.
        ///</summary>
        public static string PZD_1814_1 {
            get {
                return ResourceManager.GetString("PZD_1814_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Any changes of the torque schedule are not applicable in device Exercise or Output Force modes. 
        ///</summary>
        public static string PZD_1815_1 {
            get {
                return ResourceManager.GetString("PZD_1815_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Personal Data can not be written into Actuator.
        ///</summary>
        public static string PZD_1816_1 {
            get {
                return ResourceManager.GetString("PZD_1816_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Maximum ASCII character number per Entry is: {0} characters.
        ///</summary>
        public static string PZD_1817_1 {
            get {
                // This limit counts ASCII characters per entry. It differs from the byte limits in
                // PZD_1689_1 and PZD_1696_1.
                return ResourceManager.GetString("PZD_1817_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Your Input is containing invalid character in {0} line {1}! Use only following characters [a-zA-Z0-9 !?\\/#*(){{}}[]+-=_.,'\": ; | \t]!.
        ///</summary>
        public static string PZD_1818_1 {
            get {
                // The doubled braces "{{}}" are escapes for string.Format and come out as "{}".
                // The text has to pass through string.Format with two arguments, or the doubled
                // braces are shown as they are.
                return ResourceManager.GetString("PZD_1818_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Warning Torque must not be set less than:.
        ///</summary>
        public static string PZD_1819_1 {
            get {
                // There is no placeholder for the limit. A value shown after the colon has to be
                // concatenated by the caller.
                return ResourceManager.GetString("PZD_1819_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Trip Torque must not be set greater than:.
        ///</summary>
        public static string PZD_1820_1 {
            get {
                // As with PZD_1819_1, the bound is not part of the text and must be appended after
                // the colon.
                return ResourceManager.GetString("PZD_1820_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Warning Torque must not be set less than next lower value.
        ///</summary>
        public static string PZD_1821_1 {
            get {
                return ResourceManager.GetString("PZD_1821_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Trip Torque must not be set greater than next higher value.
        ///</summary>
        public static string PZD_1822_1 {
            get {
                return ResourceManager.GetString("PZD_1822_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///If not enough space, expand with spaces.
        ///</summary>
        public static string PZD_1823_1 {
            get {
                return ResourceManager.GetString("PZD_1823_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Saving all changed values {0} to FRAM - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1824_1 {
            get {
                return ResourceManager.GetString("PZD_1824_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1825_1 {
            get {
                return ResourceManager.GetString("PZD_1825_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resetting all changed values {0} - command execution only possible in  ES Only State Mode (System) and LOCAL mode.
        ///Position found: {1}.
        ///</summary>
        public static string PZD_1826_1 {
            get {
                return ResourceManager.GetString("PZD_1826_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///Data Object {0} is read-only! .
        ///</summary>
        public static string PZD_1827_1 {
            get {
                // The {0} slot takes the name of the data object, so this text needs string.Format
                // with one argument.
                return ResourceManager.GetString("PZD_1827_1", resourceCulture);
            }
        }
    }
}
