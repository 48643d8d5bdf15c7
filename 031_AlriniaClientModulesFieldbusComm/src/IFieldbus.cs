/*
 * IFieldbus is the contract FieldbusBase implements. It covers one bus type with its adapters,
 * driver info and settings, plus switches for exceptions and automatic description or value reads.
 * Adapters are refreshed with UpdateAdapters and found by name with GetAdapter.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public interface IFieldbus
    {
        #region Properties

        int Id { get; }
        FieldbusType FieldbusType { get; }
        List<IAdapter> Adapters { get; }
        string DriverInfo { get; }
        bool IsDriverValid { get; }
        FieldbusType DemoFieldbusType { get; set; }
        int TelegrammLengthForTunnelingMax { get; }
        bool EnableExceptions { get; set; } 
        bool EnableAutoGetDeviceDescription { get; set; }
        bool EnableAutoReadDeviceValues { get; set; } 

        Logger Logger { get; }
        FieldbusSettings Settings { get; }

        #endregion
        #region Methods

        void Dispose();
        void UpdateAdapters();
        IAdapter GetAdapter(string name);

        #endregion
    }
}
