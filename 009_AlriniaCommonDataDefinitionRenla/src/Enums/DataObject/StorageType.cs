/*
 * Storage kinds for data, with Invalid at 0 and a readable description on each member. The four
 * EEPROM members run from 5 to 8, so EEPROM n has the value n plus 5.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// ENUM für den Storagetyp
    /// </summary>
    public enum StorageType
    {
        [Description("Invalid")]
        Invalid = 0,
        [Description("RAM")]
        Ram = 1,
        [Description("SD-Card")]
        SdCard = 2,
        [Description("NAND-Flash")]
        NandFlash = 3,
        [Description("Dummy")]
        Dummy = 4,
        [Description("EEPROM 0")]
        Eeprom0 = 5,
        [Description("EEPROM 1")]
        Eeprom1 = 6,
        [Description("EEPROM 2")]
        Eeprom2 = 7,
        [Description("EEPROM 3")]
        Eeprom3 = 8
    }
}
