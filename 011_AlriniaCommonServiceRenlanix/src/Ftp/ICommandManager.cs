using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// FTP operations over the OBEX state machine.
    /// </summary>
    public interface ICommandManager
    {
        bool IsConnected { get; }

        string LastError { get; set; }

        Task ConnectAsync();

        Task DisconnectAsync();

        string GetWorkingDirectory();

        Task ChangeDirectoryAsync(string directory, bool createIfNotExists = false);

        Task<ObxFolderListing> DirectoryListingAsync();

        Task<long> GetFileLength(string filename);

        Task DeleteFileAsync(string filename);

        Task<byte[]> GetFileAsync(string filename, ProgressChangedEventHandler progressHandler = null);

        Task<bool> PutFileAsync(Stream sourceStream, string destinationFilename, ProgressChangedEventHandler progressHandler = null);

        void CancelAsyncOperation();
    }
}
