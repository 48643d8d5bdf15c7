namespace Alrinia.Client.Modules.Utils.Common.Logic.Crypto
{
    /// <summary>
    /// The key used depends on app state, so the same input may encrypt differently between phases.
    /// </summary>
    public interface ICryptoManager
    {
        /// <summary>
        /// Encrypt the string argument using a public key 
        /// or private key depending on the current app status 
        /// (included or excluded in the production phase).
        /// The encrypted buffer is then encoded with Base64.
        /// </summary>
        /// <param name="stringToEncrypt">The string to encrypt</param>
        /// <returns>A <see langword="string"/> that represent an encrypted array of bytes Base64 encoded</returns>
        string EncryptStringAsymmetric(string stringToEncrypt);
    }
}
