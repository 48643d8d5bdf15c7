/*
 * Computes SHA-256 of bytes or of a whole file as a 64-character lowercase hex string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class HashHelper
    {
        public static string CalculateHash(byte[] bytes)
        {
            var sha256 = SHA256.Create();
            var hashBytes = sha256.ComputeHash(bytes);
            // BitConverter gives "AB-01-..."; removing dashes and lowercasing yields "ab01...".
            return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
        }

        public static string CalculateHash(string fileName)
        {
            // The whole file is read into memory before hashing.
            var fileBytes = File.ReadAllBytes(fileName);

            return CalculateHash(fileBytes);
        }
    }
}
