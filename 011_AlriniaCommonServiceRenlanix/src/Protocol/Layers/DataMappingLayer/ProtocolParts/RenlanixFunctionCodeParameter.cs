/*
 * Byte function codes 0x01 to 0x12 for the parameter command class.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    enum RenlanixFunctionCodeParameter : byte  // Class: FCO_PRM
    {
        READ = 0x01,
        WRITE = 0x02,
        READ_HEADER = 0x03,
        READ_ELDEF = 0x04,
        CONSIST_CHECK = 0x05,
        CONSIST_OFF = 0x06,
        CONSIST_ON = 0x07,
        RESTORE_SETTINGS = 0x08,
        SAVE_SETTINGS = 0x09,
        READ_ELDEFINX = 0x0A,
        SET_ACT2NOM = 0x0B,
        GLOBAL_SIM_ON = 0x0C,
        GLOBAL_SIM_OFF = 0x0D,
        LOCAL_SIM_ON = 0x0E,
        /// <summary>
        /// MON_ACTIVATE, MON_DEACTIVATE and MON_UPDATE are 15, 16 and 17, the same numbers as the
        /// matching process data codes, while READ_HEADER 3 differs from FCO_PD_READ_HEADER 2.
        /// </summary>
        MON_ACTIVATE = 0x0F,
        MON_DEACTIVATE = 0x10,
        MON_UPDATE = 0x11,
        SIM_TRIGUPDATE = 0x12
    }
}
