/*
 * Base class for typed response handlers: each subclass implements Handle for one AppResponse
 * type.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    internal abstract class ResponseHandler<T> : IResponseHandler<T> where T : AppResponse
    {
        #region IResponseHandler Members

        public abstract void Handle(T response);

        #endregion
    }
}
