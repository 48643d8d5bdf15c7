using System.Runtime;
using System.Runtime.Versioning;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    /// <summary>
    /// Service* values map one to one onto the HartDLL SRV result codes; Ok means the step
    /// completed.
    /// </summary>
    public enum Result
    {
        Ok,
        Unknown,

        NotFound,

        ComPortInvalid,
        ComPortAlreadyUsed,
        ComPortNameWrong,

        CommandIsStillExecuting,
        CommandWithoutConnection,
        CommandWithoutInput,

        ServiceRejected,
        ServiceEmpty,
        ServiceNoResponse,
        ServiceComError,
        ServiceInvalidHandle,
        ServiceInProgress,
        
        /// <summary>
        /// Set when the device answers but the response cannot be used.
        /// </summary>
        ResponseError,

        /// <summary>
        /// The device's response code 0x16 (invalid selection), which some Renlanix devices send
        /// for a command they carried out; the HART monitor of CDT2 (017) counts it as success.
        /// </summary>
        RenlanixRcInvalidSelection
    }

    public enum ConnectionStatus
    {
        IsDisconnected,
        IsConnecting,
        IsConnected,
        IsDisconnecting
    }

    public enum CommandStatus
    {
        IsReadyToExecute,
        IsExecuting,
        /// <summary>
        /// Values are compared by name, so keep the spelling IsFinshed as it is.
        /// </summary>
        IsFinshed
    }

    public enum LoopCurrentMode
    {
        Disabled,
        Enabled
    }

    public interface IHartApi
    {
        void CheckLicense();
    }
}
