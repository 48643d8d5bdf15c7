namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to reset one function block.
    /// </summary>
    public class RequestResetFunctionBlock : Request
    {
        /// <summary>
        /// Id of the function block.
        /// </summary>
        public uint FunctionBlockId { get; set; }

        public RequestResetFunctionBlock()
        {
        }

        public RequestResetFunctionBlock(uint functionBlockId)
        {
            FunctionBlockId = functionBlockId;
        }
    }
}
