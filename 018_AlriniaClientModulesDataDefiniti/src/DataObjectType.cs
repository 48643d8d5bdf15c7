using System.ComponentModel;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base
{
    /// <summary>
    /// Values 0 to 3 line up with the numbers of EwcDataObjectType.
    /// </summary>
    public enum DataObjectType
    {
        [Description("Invalid")]
        Invalid = 0,
        [Description("Prozessdatum")]
        ProcessData = 1,
        [Description("Parameter")]
        Parameter = 2,
        [Description("Channel")]
        Channel = 3,

        // Names the Renlanix data definition uses for the same kinds (same values, same texts).
        [Description("Invalid")]
        Unknown = Invalid,
        [Description("Prozessdatum")]
        Procdata = ProcessData,
        [Description("Prozessdatum")]
        ProcData = ProcessData,
        [Description("Parameter")]
        CTdata = Parameter,
        [Description("Parameter")]
        PARAMETER = Parameter,
        [Description("Prozessdatum")]
        PROCESS = ProcessData,
        [Description("Channel")]
        CcData = Channel,

        // Short names the Renlanix actuator services use for the same kinds (same values, same texts).
        [Description("Invalid")]
        None = Invalid,
        [Description("Parameter")]
        PRM = Parameter,
        [Description("Parameter")]
        Prm = Parameter,
        [Description("Prozessdatum")]
        Pzd = ProcessData,
        [Description("Prozessdatum")]
        Pdi = ProcessData,
        [Description("Prozessdatum")]
        ProcDat = ProcessData,
        [Description("Channel")]
        Chn = Channel,
        /// <summary>The data objects a user can write back to the device: the parameters.</summary>
        [Description("Parameter")]
        RwDataObject = Parameter,
        // Names the Seven actuator uses: a state is a process data object, a setting a parameter.
        [Description("Prozessdatum")]
        STATE = ProcessData,
        [Description("Parameter")]
        SETTING = Parameter,

        // Names the asset-management status rules use when they read values of a device
        // configuration by number: process data (input and inputs of the actuator) and parameters
        // of all kinds (same values, same texts). Output process data is a kind of its own.
        [Description("Prozessdatum")]
        PZD = ProcessData,
        [Description("Prozessdatum")]
        Process = ProcessData,
        [Description("Prozessdatum")]
        ActuatorProcessData = ProcessData,
        [Description("Prozessdatum")]
        ProcDataTVI = ProcessData,
        [Description("Parameter")]
        Values = Parameter,
        [Description("Parameter")]
        SWORD = Parameter,
        [Description("Parameter")]
        Real = Parameter,
        [Description("Parameter")]
        Data = Parameter,
        [Description("Parameter")]
        OperationData = Parameter,
        [Description("Parameter")]
        Informations = Parameter,
        [Description("Parameter")]
        Signal = Parameter,
        [Description("Parameter")]
        Tag = Parameter,
        [Description("Parameter")]
        Outputs = Parameter,
        [Description("Parameter")]
        Current = Parameter,
        [Description("Parameter")]
        EventLog = Parameter,
        [Description("Parameter")]
        DOT_BR_Signal_i = Parameter,
        [Description("Parameter")]
        DOT_Config_ri = Parameter,

        // Names the Renlanix service protocol layers use for the same kinds (same values, same
        // texts): process values are cyclic process data, the configuration is the parameters,
        // the setup the channels.
        [Description("Prozessdatum")]
        ProcessValue = ProcessData,
        [Description("Prozessdatum")]
        Cyclic = ProcessData,
        [Description("Parameter")]
        Config = Parameter,
        [Description("Parameter")]
        Acyclic = Parameter,
        [Description("Channel")]
        Setup = Channel,

        [Description("Read-only parameter")]
        ReadOnlyParameter = 4,
        [Description("Write-only parameter")]
        WriteOnlyParameter = 5,
        [Description("Read-write parameter")]
        ReadWriteParameter = 6,
        [Description("Monitoring")]
        Monitoring = 7,
        [Description("Monitoring and marked action")]
        MonitoringAndMarkedAction = 8,
        /// <summary>Output process data of the actuator (event-log simulation entries).</summary>
        [Description("Prozessdatum Ausgang")]
        ProcDataTVO = 9,

        // Names the CDT2 screens (017) use for the same kinds (same values, same texts): process
        // data (monitoring and status data, commands and states of a recording configuration,
        // digital inputs, the process data a port parameter names, simulated process data) and
        // parameters (settings, signals, values read by number, RAM settings, local dummy
        // objects); digital outputs are output process data.
        [Description("Prozessdatum")]
        CD_Monitoring = ProcessData,
        [Description("Prozessdatum")]
        CD_Status = ProcessData,
        [Description("Prozessdatum")]
        Command = ProcessData,
        [Description("Prozessdatum")]
        Status = ProcessData,
        [Description("Prozessdatum")]
        DataObjectPrd = ProcessData,
        [Description("Parameter")]
        DataObjectPrm = Parameter,
        [Description("Prozessdatum")]
        IODIN = ProcessData,
        [Description("Prozessdatum Ausgang")]
        IODOUT = ProcDataTVO,
        [Description("Prozessdatum")]
        PROCESS_VALUE = ProcessData,
        [Description("Prozessdatum")]
        Value = ProcessData,
        [Description("Prozessdatum")]
        VL_Enum = ProcessData,
        [Description("Prozessdatum")]
        Uint8 = ProcessData,
        [Description("Prozessdatum")]
        Const = ProcessData,
        [Description("Prozessdatum")]
        RawPzd = ProcessData,
        [Description("Parameter")]
        Param = Parameter,
        [Description("Parameter")]
        SIGNAL = Parameter,
        [Description("Parameter")]
        VALUE = Parameter,
        [Description("Parameter")]
        Int16 = Parameter,
        [Description("Parameter")]
        Uint16 = Parameter,
        [Description("Parameter")]
        Unsigned16 = Parameter,
        [Description("Parameter")]
        RawValue = Parameter,
        [Description("Parameter")]
        NonPersistent = Parameter,
        [Description("Parameter")]
        RAM = Parameter,
        [Description("Parameter")]
        LocalModifiable = Parameter,
        [Description("Read-write parameter")]
        Number_Variable_Read_Write = ReadWriteParameter,
        [Description("Write-only parameter")]
        WriteOnly = WriteOnlyParameter
    }
}
