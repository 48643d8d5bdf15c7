/*
 * Write progress response with a settable Path and an unsigned Progress, both left at their
 * defaults until assigned.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppResponseWriteFileProgress : AppResponse
    {
        public string Path { get; set; }

        public uint Progress { get; set; }
    }
}
