/*
 * Error state a response exposes: a flag, a CommunicationError code and a settable message.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Communication
{
    public interface IResponse
    {
        bool HasError { get; }
        CommunicationError ErrorId { get; set; }
        string ErrorMessage { get; set; }
    }
}
