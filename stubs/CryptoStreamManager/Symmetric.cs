// Stand-in for CryptoStreamManager: symmetric encryption of strings (under a password) and of byte arrays.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CryptoStreamManager.Symmetric
{
    /// <summary>
    /// Encrypts a string with AES under a key derived from a password (PBKDF2, SHA-256). The result
    /// is Base64 of salt (16 bytes), IV (16 bytes) and cipher text, so each call gives another text
    /// for the same input, and only the same password decrypts it.
    /// </summary>
    public static class Symmetric
    {
        private const int SaltSize = 16;
        private const int KeySize = 32;
        private const int Iterations = 100000;

        public static string EncryptString(string plainText, string password)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
            using var aes = Aes.Create();
            aes.Key = DeriveKey(password, salt);
            aes.GenerateIV();

            using var output = new MemoryStream();
            output.Write(salt, 0, salt.Length);
            output.Write(aes.IV, 0, aes.IV.Length);
            using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write, leaveOpen: true))
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                crypto.Write(data, 0, data.Length);
            }

            return Convert.ToBase64String(output.ToArray());
        }

        /// <summary>
        /// Throws <see cref="CryptographicException"/> for a wrong password or altered text, and
        /// <see cref="FormatException"/> for text that is no Base64.
        /// </summary>
        public static string DecryptString(string cipherText, string password)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            using var aes = Aes.Create();
            int ivSize = aes.BlockSize / 8;
            if (all.Length < SaltSize + ivSize)
            {
                throw new CryptographicException("The encrypted text is too short.");
            }

            byte[] salt = new byte[SaltSize];
            byte[] iv = new byte[ivSize];
            Buffer.BlockCopy(all, 0, salt, 0, SaltSize);
            Buffer.BlockCopy(all, SaltSize, iv, 0, ivSize);
            aes.Key = DeriveKey(password, salt);
            aes.IV = iv;

            using var input = new MemoryStream(all, SaltSize + ivSize, all.Length - SaltSize - ivSize);
            using var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
            using var reader = new StreamReader(crypto, Encoding.UTF8);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// The library's own key for byte arrays is not known; this stand-in derives its key from a
        /// passphrase of its own. Data encrypted by the original library therefore does not
        /// decrypt here (CryptographicException). Layout as EncryptString: salt, IV, cipher text.
        /// </summary>
        private const string ByteArrayPassphrase = "CryptoStreamManager stand-in byte array key";

        public static byte[] EncryptByteArray(byte[] data)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
            using var aes = Aes.Create();
            aes.Key = DeriveKey(ByteArrayPassphrase, salt);
            aes.GenerateIV();

            using var output = new MemoryStream();
            output.Write(salt, 0, salt.Length);
            output.Write(aes.IV, 0, aes.IV.Length);
            using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write, leaveOpen: true))
            {
                crypto.Write(data ?? Array.Empty<byte>(), 0, data?.Length ?? 0);
            }

            return output.ToArray();
        }

        /// <summary>
        /// Throws <see cref="CryptographicException"/> for data not encrypted by EncryptByteArray.
        /// </summary>
        public static byte[] DecryptByteArray(byte[] data)
        {
            using var aes = Aes.Create();
            int ivSize = aes.BlockSize / 8;
            if (data == null || data.Length < SaltSize + ivSize)
            {
                throw new CryptographicException("The encrypted data is too short.");
            }

            byte[] salt = new byte[SaltSize];
            byte[] iv = new byte[ivSize];
            Buffer.BlockCopy(data, 0, salt, 0, SaltSize);
            Buffer.BlockCopy(data, SaltSize, iv, 0, ivSize);
            aes.Key = DeriveKey(ByteArrayPassphrase, salt);
            aes.IV = iv;

            using var input = new MemoryStream(data, SaltSize + ivSize, data.Length - SaltSize - ivSize);
            using var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
            using var output = new MemoryStream();
            crypto.CopyTo(output);
            return output.ToArray();
        }

        private static byte[] DeriveKey(string password, byte[] salt)
        {
            return Rfc2898DeriveBytes.Pbkdf2(password ?? string.Empty, salt, Iterations, HashAlgorithmName.SHA256, KeySize);
        }
    }
}
