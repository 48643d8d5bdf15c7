/*
 * Connect response that has no members beyond those of AppResponse.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppResponseFtpConnect : AppResponse
    {
    }
}
