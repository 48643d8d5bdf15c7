using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    /// <summary>
    /// Marks an application command that the FTP layer carries out (file and directory commands);
    /// its CommandId is copied into the response.
    /// </summary>
    public interface IAppFtpCommand : IAppCommand
    {
    }
}
