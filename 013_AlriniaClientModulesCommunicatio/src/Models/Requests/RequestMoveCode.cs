namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Move commands of a RequestMoveCommand.
    /// </summary>
    public enum RequestMoveCode
    {
        MoveRequest,
        MoveRelease,
        MoveOpen,
        MoveClose,
        MoveStop,
        MoveReset
    }
}
