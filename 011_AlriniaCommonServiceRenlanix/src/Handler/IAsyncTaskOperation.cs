using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    /// <summary>
    /// A pending asynchronous operation that is completed with the response it waited for.
    /// </summary>
    internal interface IAsyncTaskOperation
    {
        void Invoke(AppResponse response);
    }
}
