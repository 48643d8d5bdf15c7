/*
 * Runs the client side of an encrypted-session handshake and derives the key and pin that secure
 * the link. A P-256 key pair is created once per instance. GetCryptInfoAsync records the server
 * version. GetSharedKey sends the client public key, runs ECDH against the server key, checks the
 * server's Poly1305 MAC and sends a random challenge from which a seven-digit pin is derived.
 * ConfirmAsync stores the returned restore token and the confirmed key. SendClientHelloResume
 * later uses those to derive a new key through HKDF-SHA256 without a fresh ECDH exchange.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Threading.Tasks;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models;
using Google.Protobuf;
using DynamicData;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol
{
    public class SevenProtoComEncryptionManager
    {
        public readonly SevenProtoCommunicationManager CommunicationManager;

        /// <summary>
        /// Generated once in the constructor and reused for every handshake. Its public point is
        /// sent in both hello messages, salts the resume key derivation, and is mixed into every
        /// MAC and into the pin.
        /// </summary>
        private readonly AsymmetricCipherKeyPair _keyPair;
        private readonly int _clientCryptVersion = CRYPT_VERSION_ISEC;

        private readonly RNGCryptoServiceProvider _rngCsp = new RNGCryptoServiceProvider();
        /// <summary>
        /// Set by GetSharedKey before SendClientChallenge runs, so CalculatePin can include the
        /// server key and challenge in the pin input.
        /// </summary>
        private byte[] _serverPkBytes = null;
        /// <summary>
        /// Replaced by the restore token in ConfirmAsync. It is sent as the resume token and also
        /// serves as the second MAC input when a resume is checked.
        /// </summary>
        private byte[] _initVector = new byte[16];
        private byte[] _serverChallenge = null;

        private const int CRYPT_VERSION_ISEC = 1;
        /// <summary>
        /// Stays 0 until GetCryptInfoAsync gets a response. Because CheckMac includes it,
        /// GetCryptInfoAsync should complete before either hello is checked.
        /// </summary>
        private int _serverCryptVersion;
        private uint _pinCode = 0;

        public byte[] SharedKey { get; set; }
        /// <summary>
        /// Snapshot of SharedKey taken at confirmation. It is used as the input key material for
        /// the resume derivation.
        /// </summary>
        private byte[] SharedKeyPrev { get; set; }

        public bool EncryptedConInitOk { get; private set; }
        public byte[] InitVector { get; set; }



        public SevenProtoComEncryptionManager(SevenProtoCommunicationManager communicationManager)
        {
            CommunicationManager = communicationManager;

            X9ECParameters curve = NistNamedCurves.GetByName("P-256");
            ECKeyGenerationParameters ecKeyGenerationParameters = new ECKeyGenerationParameters(new ECDomainParameters(curve.Curve, curve.G, curve.N), new SecureRandom());
            ECKeyPairGenerator ecKeyPairGenerator = new ECKeyPairGenerator("ECDH");
            ecKeyPairGenerator.Init(ecKeyGenerationParameters);
            _keyPair = ecKeyPairGenerator.GenerateKeyPair();

            EncryptedConInitOk = false;
        }

        public async Task<Response> SendAsyncWithoutResp(Request request, CancellationToken token = default)
        {
            var protoRequestWrapper = new SevenProtoRequestWrapper(request);
            CommunicationManager.SetRequestId(protoRequestWrapper);

            // Sets a request id on the wrapper, then converts the send observable into a task. The
            // awaited result is the value the observable yields, and the token cancels the wait.
            return await CommunicationManager.SendObservable(protoRequestWrapper, true).ToTask(token);
        }

        public async Task<uint> SendClientChallenge(CancellationToken ct = default)
        {
            // Thirty-two random bytes. The pin is computed locally from exactly these bytes after
            // they are sent.
            byte[] challenge = new byte[32];
            _rngCsp.GetBytes(challenge);

            await SendAsyncWithoutResp(new Request
            {
                Crypt = new CryptRequest
                {
                    Clientchallenge = new ClientChallenge
                    {
                        Challenge = ByteString.CopyFrom(challenge),
                    }
                }
            }, ct);

            return CalculatePin(challenge);
        }

        public async Task<bool> SendClientHelloResume(CancellationToken ct = default)
        {
            var response = await SendResumeSecCon(ct);
            // A resume succeeds only when the server reports its token as valid and its MAC
            // verifies under the newly derived key.
            if (response != null && response.Crypt.Serverhelloresume.Tokenok)
            {
                // The new key is derived by HKDF-SHA256 from the confirmed key, with the client
                // public key as salt and no info. This key replaces SharedKey before CheckMac
                // runs, so the MAC is verified with it.
                SharedKey = GenerateSharedKeyResume(SharedKeyPrev, GetClientPk());

                var pkArray = response.Crypt.Serverhelloresume.Pubkey.ToByteArray();

                return CheckMac(response.Crypt.Serverhelloresume.Mac, response.Crypt.Serverhelloresume.Pubkey, ByteString.CopyFrom(_initVector));
            }

            return false;
        }

        public async Task<ServerHello> GetSharedKey(CancellationToken ct = default)
        {
            var response = await SendClientHello(ct);
            if (response != null)
            {
                var ecCurve = NistNamedCurves.GetByName("P-256");
                var ecDomainParameters = new ECDomainParameters(ecCurve.Curve, ecCurve.G, ecCurve.N);

                // The server key is decoded as a point on P-256 and combined with our private key.
                // The agreement result is the shared x coordinate.
                ECPublicKeyParameters peerPublicKey = new ECPublicKeyParameters(ecDomainParameters.Curve.DecodePoint(response.Crypt.Serverhello.Pubkey.ToByteArray()), ecDomainParameters);
                IBasicAgreement ecdh = AgreementUtilities.GetBasicAgreement("ECDH");
                ecdh.Init(_keyPair.Private);

                // The agreement value is written as an unsigned big-endian 32-byte array, which
                // becomes the Poly1305 key.
                byte[] secretBytes = BigIntegers.AsUnsignedByteArray(32, ecdh.CalculateAgreement(peerPublicKey));

                SharedKey = new byte[32];

                var arrayOffset = secretBytes.Length > 32 ? 1 : 0;

                Array.Copy(secretBytes, arrayOffset, SharedKey, 0, 32);

                // The MAC is computed under the key just derived, over both versions, the client
                // key, the server key and the server challenge.
                var checkMac = CheckMac(response.Crypt.Serverhello.Mac, response.Crypt.Serverhello.Pubkey, response.Crypt.Serverhello.Challenge);

                _serverChallenge = response.Crypt.Serverhello.Challenge.ToByteArray();
                _serverPkBytes = response.Crypt.Serverhello.Pubkey.ToByteArray();

                if (checkMac)
                {
                    // Returns the ServerHello only if the MAC matches and the pin is nonzero. A
                    // pin of 0 is treated as failure, the same value CalculatePin returns for a
                    // null challenge.
                    var pin = await SendClientChallenge();
                    _pinCode = pin;

                    if (_pinCode != 0)
                        return response.Crypt.Serverhello;
                }
            }

            return null;
        }

        public async Task<byte[]> ConfirmAsync(CancellationToken ct = default)
        {
            var confirmationResponse = await CommunicationManager.SendAsync(new Request
            {
                Crypt = new CryptRequest
                {
                    Confirminfo = new ConfirmInfo()
                }
            }, ct);

            // The session counts as established only with a non-empty token. That token becomes
            // the resume token, and the current key is kept for a later resume.
            if (confirmationResponse != null && !confirmationResponse.Crypt.Restoretoken.Token.IsEmpty)
            {
                _initVector = confirmationResponse.Crypt.Restoretoken.Token.ToByteArray();
                InitVector = _initVector;
                SharedKeyPrev = SharedKey;
                EncryptedConInitOk = true;
            }

            // With no response the result is an empty array. An empty token in a response also
            // yields an empty array, but it leaves EncryptedConInitOk unchanged.
            return confirmationResponse != null ? confirmationResponse.Crypt.Restoretoken.Token.ToByteArray() : new byte[0];
        }

        public async Task<int> GetCryptInfoAsync(CancellationToken ct = default)
        {
            var response = await CommunicationManager.SendAsync(new Request
            {
                Crypt = new CryptRequest
                {
                    Clcryptinfo = new ClientCryptInfo
                    {
                        Version = _clientCryptVersion
                    }
                }
            }, TimeSpan.FromMilliseconds(1000), ct);

            if (response != null)
            {
                // The server version is stored for CheckMac. If there is no reply within the 1000
                // ms limit, 0 is returned and the stored value keeps its old value.
                _serverCryptVersion = response.Crypt.Srvcryptinfo.Version;

                return response.Crypt.Srvcryptinfo.Version;
            }

            return 0;
        }

        public async Task<bool> SendEndSecureConnection(CancellationToken ct = default)
        {
            var response = await CommunicationManager.SendAsync(new Request
            {
                Crypt = new CryptRequest
                {
                    Endconreq = new EndConReq()
                }
            }, ct);

            if (response != null)
            {
                // Only the current key is cleared. SharedKeyPrev and the token survive, so a later
                // resume remains possible.
                SharedKey = null;

                return true;
            }

            return false;
        }

        public string GetPinValue()
        {
            return _pinCode.ToString();
        }

        private byte[] GetClientPk()
        {
            return (_keyPair.Public as ECPublicKeyParameters)?.Q.GetEncoded();
        }

        private byte[] GetPoly1305Mac(byte[] blockData)
        {
            var poly1305 = new Poly1305();
            byte[] mac = new byte[poly1305.GetMacSize()];

            // Poly1305 requires a 32-byte key. Both key paths produce 32 bytes. Its tag is 16
            // bytes.
            poly1305.Init(new KeyParameter(SharedKey));
            poly1305.BlockUpdate(blockData, 0, blockData.Length);
            poly1305.DoFinal(mac, 0);
            return mac;
        }

        private byte[] GenerateSharedKeyResume(byte[] ikm, byte[] salt)
        {
            var hkdfParam = new HkdfParameters(ikm, salt, null);

            var sha256Hkdf = new HkdfBytesGenerator(new Sha256Digest());

            sha256Hkdf.Init(hkdfParam);

            byte[] resSharedKey = new byte[32];

            sha256Hkdf.GenerateBytes(resSharedKey, 0, 32);

            return resSharedKey;
        }

        private bool CheckMac(ByteString msgMac, ByteString msgData1, ByteString msgData2)
        {
            List<byte> dataForServerMac = new List<byte>();

            // Input order is client version (4 bytes, machine byte order), client public point,
            // server version, then the two message fields. It must match the order the server
            // uses, or the comparison fails.
            dataForServerMac.AddRange(BitConverter.GetBytes(_clientCryptVersion));
            dataForServerMac.AddRange(GetClientPk());
            dataForServerMac.AddRange(BitConverter.GetBytes(_serverCryptVersion));
            dataForServerMac.AddRange(msgData1);
            dataForServerMac.AddRange(msgData2);

            byte[] serverMac = new byte[msgMac.Length];

            byte[] clientMacArr = GetPoly1305Mac(dataForServerMac.ToArray());

            msgMac.CopyTo(serverMac, 0);

            // Compares both length and content. A tag of a different length from the received one
            // never matches.
            return Arrays.AreEqual(clientMacArr, serverMac);
        }

        private uint CalculatePin(byte[] challenge)
        {
            if (challenge == null)
            {
                return 0;
            }

            List<byte> dataForServerMac = new List<byte>();

            // The pin input concatenates the shared key, server challenge, client challenge,
            // server public key and client public key, in that order.
            dataForServerMac.AddRange(SharedKey);
            dataForServerMac.AddRange(_serverChallenge);
            dataForServerMac.AddRange(challenge);
            dataForServerMac.AddRange(_serverPkBytes);
            dataForServerMac.AddRange(GetClientPk());

            byte[] clientMac = GetPoly1305Mac(dataForServerMac.ToArray());

            // The low three bits of byte 13 select an offset from 0 to 7, so the four bytes read
            // never go past index 10 of the 16-byte tag. For example, if byte 13 is 0x0B, the
            // offset is 3.
            uint offset = clientMac[13] & (uint)0x07;
            // The top bit is masked off, so the big-endian value stays non-negative and fits in 31
            // bits.
            var value = (clientMac[offset] & 0x7f) << 24
                | (clientMac[offset + 1] & 0xff) << 16
                | (clientMac[offset + 2] & 0xff) << 8
                | (clientMac[offset + 3] & 0xff);
            // Keeps the last seven decimal digits. For example, bytes 12 34 56 78 give 0x12345678
            // = 305419896, which becomes 5419896.
            var code = value % 10000000;

            return (uint)code;
        }

        private async Task<Response> SendClientHello(CancellationToken ct = default)
        {
            // The encoded public point of the constructor key pair is sent. The resume message
            // below sends the same point.
            var t = ((ECPublicKeyParameters)_keyPair.Public).Q.GetEncoded();
            var response = await CommunicationManager.SendAsync(new Request
            {
                Crypt = new CryptRequest
                {
                    Clienthello = new ClientHello
                    {
                        Pubkey = ByteString.CopyFrom(t)
                    }
                }
            }, ct);

            return response;
        }

        private async Task<Response> SendResumeSecCon(CancellationToken ct = default)
        {
            var t = ((ECPublicKeyParameters)_keyPair.Public).Q.GetEncoded();
            var response = await CommunicationManager.SendAsync(new Request
            {
                Crypt = new CryptRequest
                {
                    Clienthelloresume = new ClientHelloResume
                    {
                        Pubkey = ByteString.CopyFrom(t),
                        Token = ByteString.CopyFrom(_initVector)
                    }
                }
            }, ct);

            return response;
        }
    }
}
