namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums
{
    /// <summary>
    /// Reason code of a process-data change (status reason word of an event-log entry).
    /// </summary>
    public enum ProcDataReasonEnum : ushort
    {
        PDSR_APPL_ERROR = 1,
        PDSR_RUNTIME_ERROR = 2,
        PDSR_COMM_LOST = 3,
        PDSR_COMM_ESTABLISHED = 4,
        PDSR_INPUT_NOT_LINKED = 5,
        PDSR_SENSOR_FAILURE = 6,
        PDSR_OUT_OF_SERVICE = 7,
        PDSR_SIMULATION = 8,
        PDSR_INITIAL_VALUE = 9,
        PDSR_FAILSAFE_VALUE = 10,
        PDSR_CONFIRM_CASCADE = 11,
        PDSR_CASCADE_CONFIRMED = 12,
        PDSR_BAD_VALUE = 13,
        PDSR_NO_PRODUCER = 14,
        PDSR_NOT_PRODUCED = 15,
        PDSR_NOT_REFERENCED = 16,
        PDSR_CALIBRATION_ACTIVE = 17,
        PDSR_OUT_OF_RANGE = 18,
        PDSR_INVALID_COMMAND = 19
    }
}
