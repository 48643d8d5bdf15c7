/*
 * Change-directory response carrying a settable Path and adding nothing else to AppResponse.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppResponseChangeDirectory : AppResponse
    {
        public string Path { get; set; }
    }
}
