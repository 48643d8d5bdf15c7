using System.IO;

namespace Alrinia.Client.Modules.Cloud.Common.Logic.User.Services
{
    /// <summary>
    /// Keeps the serialised login token in one file, so a later start can log in again with its
    /// refresh token.
    /// </summary>
    public class TokenService
    {
        private readonly string _tokenFilePath;

        public TokenService(string tokenFilePath)
        {
            _tokenFilePath = tokenFilePath;
        }

        /// <summary>
        /// Returns the saved token bytes, or null when no token file exists.
        /// </summary>
        public byte[] LoadToken()
        {
            return File.Exists(_tokenFilePath) ? File.ReadAllBytes(_tokenFilePath) : null;
        }

        public void SaveToken(byte[] token)
        {
            var directory = Path.GetDirectoryName(_tokenFilePath);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllBytes(_tokenFilePath, token);
        }

        public void Delete()
        {
            if (File.Exists(_tokenFilePath))
            {
                File.Delete(_tokenFilePath);
            }
        }
    }
}
