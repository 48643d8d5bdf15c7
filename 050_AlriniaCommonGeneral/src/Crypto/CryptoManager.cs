using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Crypto;

namespace Alrinia.Common.General.Crypto
{
    /// <summary>
    /// Encrypts texts with the RSA public key read from an XML key file (RSA key XML format)
    /// beside the application, so only the holder of the private key can read them.
    /// </summary>
    public class CryptoManager : ICryptoManager
    {
        private readonly string _keyFilePath;
        private readonly object _lock = new object();
        private RSA _rsa;
        private bool _keyLoaded;

        /// <param name="keyFileName">Key file, relative to the application directory or absolute.</param>
        public CryptoManager(string keyFileName)
        {
            _keyFilePath = Path.IsPathRooted(keyFileName)
                ? keyFileName
                : Path.Combine(AppContext.BaseDirectory, keyFileName);
        }

        /// <summary>
        /// The UTF-8 text is encrypted with RSA-OAEP (SHA-1) in blocks as large as the key allows;
        /// the encrypted blocks, each one key length long, are joined and Base64 encoded. Without
        /// the key file nothing of the text is given out: the result is empty.
        /// </summary>
        public string EncryptStringAsymmetric(string stringToEncrypt)
        {
            if (string.IsNullOrEmpty(stringToEncrypt))
            {
                return string.Empty;
            }

            lock (_lock)
            {
                var rsa = GetKey();
                if (rsa == null)
                {
                    return string.Empty;
                }

                byte[] plain = Encoding.UTF8.GetBytes(stringToEncrypt);
                int keyBytes = rsa.KeySize / 8;
                // OAEP with SHA-1 takes 2 * 20 + 2 bytes of each block.
                int blockSize = keyBytes - 42;
                using var output = new MemoryStream();
                for (int offset = 0; offset < plain.Length; offset += blockSize)
                {
                    int count = Math.Min(blockSize, plain.Length - offset);
                    byte[] block = new byte[count];
                    Buffer.BlockCopy(plain, offset, block, 0, count);
                    byte[] encrypted = rsa.Encrypt(block, RSAEncryptionPadding.OaepSHA1);
                    output.Write(encrypted, 0, encrypted.Length);
                }

                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// Reads the key file once; a missing file leaves no key.
        /// </summary>
        private RSA GetKey()
        {
            if (!_keyLoaded)
            {
                _keyLoaded = true;
                if (File.Exists(_keyFilePath))
                {
                    _rsa = RSA.Create();
                    _rsa.FromXmlString(File.ReadAllText(_keyFilePath));
                }
            }

            return _rsa;
        }
    }
}
