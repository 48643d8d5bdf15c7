/*
 * Read progress response; the constructor fixes the path, and the unsigned Progress stays 0 until
 * it is set.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppResponseReadFileProgress : ServiceModel.AppResponse
    {
        public AppResponseReadFileProgress(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        public uint Progress { get; set; }
    }
}
