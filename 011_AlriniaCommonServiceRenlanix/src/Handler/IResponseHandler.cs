using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    /// <summary>
    /// Handles one kind of application response.
    /// </summary>
    internal interface IResponseHandler<in T> where T : AppResponse
    {
        void Handle(T response);
    }
}
