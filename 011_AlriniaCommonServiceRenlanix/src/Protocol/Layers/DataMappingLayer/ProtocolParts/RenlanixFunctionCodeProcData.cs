/*
 * Byte function codes 1 to 17 for the process data class, covering reads, simulation control and
 * monitoring.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    enum RenlanixFunctionCodeProcData : byte // Class: FCO_PD
    {
        /// <summary>
        /// No member is 0, so a default value of this enum has no name; values rise by one up to
        /// FCO_PD_MON_UPDATE 17.
        /// </summary>
        FCO_PD_READ = 1
        ,FCO_PD_READ_HEADER = 2
        ,FCO_PD_READ_ELDEF = 3
        ,FCO_PD_READ_ELDEFINX = 4
        ,FCO_PD_GLOBAL_SIM_ON = 5
        ,FCO_PD_GLOBAL_SIM_OFF = 6
        ,FCO_PD_LOCAL_SIM_ON = 7
        ,FCO_PD_LOCAL_SIM_OFF = 8
        ,FCO_PD_ALL_LOCAL_SIM_ON = 9
        ,FCO_PD_ALL_LOCAL_SIM_OFF = 10
        ,FCO_PD_SIM_UPDATE = 11
        ,FCO_PD_SIM_TRIGGER = 12
        ,FCO_PD_SIM_TRIGUPDATE = 13
        ,FCO_PD_SIM_SETDELAY_MS = 14
        ,FCO_PD_MON_ACTIVATE = 15
        ,FCO_PD_MON_DEACTIVATE = 16
        ,FCO_PD_MON_UPDATE = 17
    }
}
