/*
 * Holds the result of setting up an encrypted connection: whether it is encrypted, the type name,
 * shared key, init vector and resume token, all fixed at construction except the writable PinValue
 * field.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
    public class ConnectionEncryptionInfo
    {
        public string PinValue;

        public bool IsEncrypted { get; }

        public string EncryptionType { get; }

        public byte[] SharedKey { get; }

        public byte[] InitVector { get; }

        public byte[] ResumeToken { get; }

        public ConnectionEncryptionInfo(bool isEncrypted, string encryptionType, byte[] sharedKey, byte[] initVector,
            byte[] resumeToken)
        {
            IsEncrypted = isEncrypted;
            EncryptionType = encryptionType;
            SharedKey = sharedKey;
            InitVector = initVector;
            ResumeToken = resumeToken;
        }
    }
}
