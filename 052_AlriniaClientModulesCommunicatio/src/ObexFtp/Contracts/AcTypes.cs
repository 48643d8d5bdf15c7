namespace Alrinia.Client.Modules.Communication.Renlanix.ObexFtp
{
    /// <summary>
    /// Result of a service on the actuator controller. Ok (0) is the default, so a result that
    /// was never set reads as success.
    /// </summary>
    public enum Ac2ResultCode
    {
        Ok = 0,
        Error,
        Timeout,
        Cancelled,
        AccessDenied
    }

    /// <summary>
    /// Local/remote (selector switch) state reported with a move command.
    /// </summary>
    public enum Ac2LpState
    {
        Undefined = 0,
        Local,
        Remote,
        Off
    }

    /// <summary>
    /// Action a move command asks for.
    /// </summary>
    public enum MoveDataAction
    {
        None = 0,
        Request,
        Release,
        Open,
        Close,
        Stop,
        Reset
    }

    /// <summary>
    /// Kind of parameter definition file.
    /// </summary>
    public enum PrmDefFileTypEnum
    {
        Prm = 0,
        Xml
    }

    /// <summary>
    /// Firmware data types of a data point.
    /// </summary>
    public enum FwDataType
    {
        I8 = 0,
        U8,
        I16,
        U16,
        I32,
        U32,
        Float,
        String
    }
}
