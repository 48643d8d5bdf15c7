/*
 * Pairs a Request with the Response it produced; both are read-only properties set once in the
 * constructor.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix
{
    public class RequestedResponse
    {
        public Request Request { get; }
        public Response Response { get; }
  
        public RequestedResponse(Request request, Response response)
        {
            Request = request;
            Response = response;
        }
    }
}
