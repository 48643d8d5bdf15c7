/*
 * Backed by uint, so every value is unsigned. INVALID is 0 and is therefore the default of an
 * unset field.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

// ReSharper disable InconsistentNaming

public enum MemoryValue : uint
{
    INVALID = 0,
    UNDEF_RAM = 1,
    LCB_FILESYSTEM = 19,
    LCB_EEPROM = 21,
    LOG_EEPROM = 37,
    LOGIFA_EEPROM = 38,
    LOGRP_EEPROM = 39,
    LOGOPT_EEPROM = 40,
    FBUS_EEPROM = 53,
    MWG_EEPROM = 85
}
