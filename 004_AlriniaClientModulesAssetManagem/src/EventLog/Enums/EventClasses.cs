namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums
{
    /// <summary>
    /// Event classes of an event-log entry (the class id). Classes 1 to 32 are the status groups,
    /// each tied to a collective process datum; 33 to 38 are commands, parameters, unlocks,
    /// system messages, simulations and analog commands; 65535 marks the last event.
    /// </summary>
    public enum EventClasses : ushort
    {
        Undefined = 0,
        SpecialEvent = 1,
        AlriniaWarning = 2,
        AlriniaError = 3,
        NotReadyRemote = 4,
        AlriniaOK = 5,
        ConfigWarning = 6,
        NamurOutOfSpec = 7,
        NamurFuncCheck = 8,
        NamurMaintananceReq = 9,
        NamurFailure = 10,
        ConfigError = 11,
        HydraulicsFault = 12,
        WrongOpCmd = 13,
        InternalError = 14,
        InternalWarning = 15,
        FieldbusStatus = 16,
        HydraulicWarning = 17,
        FailureConfigurable = 18,
        FaultConfigurable = 19,
        WarningConfigurable = 20,
        NotReadyRemoteConfigurable = 21,
        RemoteFailureConfig = 22,
        CustomerStatusEPAC = 23,
        SILStatus = 24,
        FQMCollectiveFault = 25,
        AlriniaWarning2 = 26,
        ConfigWarning2 = 27,
        Reserve = 28,
        LWLStatus = 29,
        Service1 = 30,
        Service2 = 31,
        Service3 = 32,
        Commands = 33,
        Parameter = 34,
        Unlocks = 35,
        System = 36,
        Simulation = 37,
        AnalogCommand = 38,
        // Classes the customer view of the CDT2 event log viewer (017) shows, whose codes are not
        // known here: they take codes just below LastEvent that no event log holds, until the
        // real codes are filled in.
        ActuatorEvents = 65532,
        ActuatorAlarms = 65533,
        GatewayAlarms = 65534,
        LastEvent = 65535
    }
}
