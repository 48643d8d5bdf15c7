using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    /// <summary>
    /// A communication manager whose read and write threads can be stopped and started again.
    /// </summary>
    public interface IResumableCommunicationManager
    {
        Task PauseAsync();

        Task ResumeAsync();
    }
}
