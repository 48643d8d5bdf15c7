/*
 * Turns protobuf requests into bytes and bytes back into protobuf responses, optionally wrapping
 * them in AES-GCM with a 128-bit tag. Encode serializes the request and then calls Encrypt. Decode
 * calls Decrypt and then parses the result. The key, IV and active flag are shared by every call.
 * Until SetEncryptionValues receives two non-null arrays, Encode and Decode pass bytes through
 * unchanged. Each Encrypt or Decrypt call builds a fresh cipher from the stored key and IV.
 */
using System;

using Google.Protobuf;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol
{
    internal class SevenProtoEncryptedProtocolInterpreter : IProtocolInterpreter<SevenProtoRequestWrapper, Models.Response>
    {
        private byte[] _initVector = new byte[16];
        private byte[] _sharedKey = new byte[32];
        private bool _encryptionIsActive = false;

        /// <summary>
        /// A null key or IV turns encryption off and clears the key. The IV length is not checked
        /// here.
        /// </summary>
        public void SetEncryptionValues(byte[] sharedKey, byte[] initVector)
        {
            if (sharedKey == null || initVector == null)
            {
                this._sharedKey = null;
                this._initVector = initVector;
                this._encryptionIsActive = false;
                return;
            }

            // A non-null key of the wrong size, such as 16 bytes, throws before any field changes,
            // so the previous settings stay in effect.
            if (sharedKey.Length != 32)
            {
                throw new ArgumentException("Shared key must be 32 bytes long (256 bits).");
            }

            this._sharedKey = sharedKey;
            this._initVector = initVector;
            this._encryptionIsActive = true;
        }

        public Response Decode(byte[] data)
        {
            // Decrypt data if encryption is enabled
            byte[] decryptedData = data;
            // The active flag, not the key fields, decides whether Decode decrypts.
            if(this._encryptionIsActive)
            {
                decryptedData = this.Decrypt(data);

                // Decrypt returns null when the GCM tag check fails. Throwing here keeps
                // unauthenticated bytes from reaching the parser.
                if (decryptedData == null)
                {
                    throw new InvalidOperationException("Decryption failed, possibly due to invalid ciphertext.");
                }
            }

            Response response = Response.Parser.ParseFrom(decryptedData);
            return response;
        }

        public byte[] Encode(SevenProtoRequestWrapper request)
        {
            // Get the byte representation of the request
            byte[] requestBytes = request.Request.ToByteArray();

            // Encrypt the byte representation if encryption is enabled
            if (this._encryptionIsActive)
            {
                // Encrypted output carries the 16-byte tag, so it is 16 bytes longer than the
                // serialized request.
                byte[] encryptedRequestBytes = this.Encrypt(requestBytes);
                return encryptedRequestBytes;
            }

            // Or return the plaintext byte representation as is, if encryption is inactive
            return requestBytes;
        }

        public byte[]? Encrypt(byte[] plaintextBytes)
        {
            // If the shared key is not null, encrypt the plaintext using AES-GCM
            if (this._sharedKey != null && this._initVector != null)
            {
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                var parameters = new AeadParameters(new KeyParameter(this._sharedKey), macSize: 128, nonce: this._initVector, associatedText: null);
                gcmBlockCipher.Init(true, parameters);
                // When encrypting, the buffer holds the ciphertext plus the 16-byte tag: a
                // 100-byte plaintext needs 116 bytes.
                byte[] cipherText = new byte[gcmBlockCipher.GetOutputSize(plaintextBytes.Length)];
                try
                {
                    int len = gcmBlockCipher.ProcessBytes(plaintextBytes, 0, plaintextBytes.Length, cipherText, 0);
                    // DoFinal writes the remaining ciphertext and the tag starting at offset len,
                    // after the bytes ProcessBytes already produced.
                    gcmBlockCipher.DoFinal(cipherText, len);
                }
                catch (Exception e)
                {
                    // The exception is logged to the console and then rethrown unchanged, so
                    // callers still see it.
                    Console.WriteLine(e);
                    throw;
                }

                return cipherText;
            }

            // Return the plaintextBytes if the encryption is disabled
            return plaintextBytes;
        }

        public byte[]? Decrypt(byte[] encryptedBytes)
        {
            // If the shared key is not null, decrypt the ciphertext using AES-GCM
            if (this._sharedKey != null && this._initVector != null)
            {
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                var parameters = new AeadParameters(new KeyParameter(this._sharedKey), macSize: 128, nonce: this._initVector, associatedText: null);
                gcmBlockCipher.Init(false, parameters);
                // When decrypting, the size is the input minus the 16-byte tag: 116 bytes of input
                // give a 100-byte buffer.
                byte[] outputBytes = new byte[gcmBlockCipher.GetOutputSize(encryptedBytes.Length)];
                try
                {
                    int len = gcmBlockCipher.ProcessBytes(encryptedBytes, 0, encryptedBytes.Length, outputBytes, 0);
                    // DoFinal checks the tag. A tampered or truncated input, or a wrong key or IV,
                    // raises InvalidCipherTextException.
                    gcmBlockCipher.DoFinal(outputBytes, len);
                }
                catch (InvalidCipherTextException)
                {
                    // A null return tells Decode that authentication failed.
                    return null;
                }

                byte[] plaintextBytes = outputBytes;
                return plaintextBytes;
            }

            // Return the encryptedBytes if the encryption is disabled
            return encryptedBytes;
        }
    }
}
