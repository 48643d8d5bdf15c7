namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a move command (request/release of the motion control, open, close, stop, reset).
    /// </summary>
    public class RequestMoveCommand : Request
    {
        /// <summary>
        /// The move command.
        /// </summary>
        public RequestMoveCode MoveCode { get; set; }

        public RequestMoveCommand()
        {
        }

        public RequestMoveCommand(RequestMoveCode moveCode)
        {
            MoveCode = moveCode;
        }
    }
}
