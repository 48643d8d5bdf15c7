using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models;
using Google.Protobuf;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Parameters;
using Xunit;

namespace Alrinia.Tests.Seven
{
    public class SevenActuatorInfoServiceTests
    {
        /// <summary>
        /// Stand-in Seven device for the secured link: ECDH P-256 key exchange with a Poly1305 MAC
        /// keyed by the shared key, a 7-digit PIN from both challenges, then AES-GCM (nonce = the
        /// restore token) on every frame after the confirmation.
        /// </summary>
        private sealed class SecureDevice
        {
            private const int CryptVersion = 1;
            private readonly SevenLink _link;
            private readonly Dictionary<int, string> _parameters;
            private readonly bool _wrongMac;
            private byte[] _clientPk, _serverPk, _serverChallenge, _token;

            public byte[] SharedKey;
            public string Pin;
            public bool LeadingZeroSecret;

            public SecureDevice(SevenLink link, Dictionary<int, string> parameters, bool wrongMac)
            {
                _link = link;
                _parameters = parameters;
                _wrongMac = wrongMac;
            }

            public void Run()
            {
                // Hangs up on return, also when the stand-in throws: the client's pause waits for the hang-up.
                using var hangUp = _link.Device;
                byte[] payload;
                while ((payload = _link.ReadFrame()) != null)
                {
                    var request = Request.Parser.ParseFrom(_token == null ? payload : Gcm(payload, false));
                    var response = Answer(request);
                    if (response == null) continue;
                    response.Id = request.Id;
                    var bytes = response.ToByteArray();
                    _link.WriteFrame(_token == null || response.Crypt != null ? bytes : Gcm(bytes, true));
                }
            }

            private Response Answer(Request request)
            {
                var crypt = request.Crypt;
                if (request.ReadParameter != null)
                {
                    var id = request.ReadParameter.ParameterId;
                    return new Response
                    {
                        ReadParameter = _parameters.TryGetValue(id, out var text)
                            ? new ReadParameterResponse { Value = new ParameterValue { StringValue = text } }
                            : new ReadParameterResponse { Code = ReadParameterResponseCode.ParamNotFound }
                    };
                }

                if (crypt?.Clcryptinfo != null)
                    return new Response { Crypt = new CryptResponse { Srvcryptinfo = new ServerCryptInfo { Version = CryptVersion } } };

                if (crypt?.Clienthello != null)
                {
                    _clientPk = crypt.Clienthello.Pubkey.ToByteArray();
                    using var ecdh = KeyWithFullLengthSecret();
                    _serverChallenge = RandomNumberGenerator.GetBytes(32);
                    var mac = Poly1305(BitConverter.GetBytes(CryptVersion), _clientPk, BitConverter.GetBytes(CryptVersion), _serverPk, _serverChallenge);
                    if (_wrongMac) mac[0] ^= 1;
                    return new Response
                    {
                        Crypt = new CryptResponse
                        {
                            Serverhello = new ServerHello
                            {
                                Pubkey = ByteString.CopyFrom(_serverPk),
                                Mac = ByteString.CopyFrom(mac),
                                Challenge = ByteString.CopyFrom(_serverChallenge)
                            }
                        }
                    };
                }

                if (crypt?.Clientchallenge != null)
                {
                    var m = Poly1305(SharedKey, _serverChallenge, crypt.Clientchallenge.Challenge.ToByteArray(), _serverPk, _clientPk);
                    var offset = m[13] & 7;
                    var value = (m[offset] & 0x7f) << 24 | m[offset + 1] << 16 | m[offset + 2] << 8 | m[offset + 3];
                    Pin = (value % 10000000).ToString();
                    return null; // the client does not wait for an answer
                }

                if (crypt?.Confirminfo != null)
                {
                    _token = RandomNumberGenerator.GetBytes(12);
                    return new Response { Crypt = new CryptResponse { Restoretoken = new SendRestoreToken { Token = ByteString.CopyFrom(_token) } } };
                }

                throw new InvalidOperationException("unexpected request " + request);
            }

            /// <summary>
            /// The device picks its ephemeral key; the shared key is the 32-byte X coordinate. Keys
            /// are drawn until the secret starts with a zero byte exactly when LeadingZeroSecret is set.
            /// </summary>
            private ECDiffieHellman KeyWithFullLengthSecret()
            {
                var client = ECDiffieHellman.Create(new ECParameters
                {
                    Curve = ECCurve.NamedCurves.nistP256,
                    Q = new ECPoint { X = _clientPk.Skip(1).Take(32).ToArray(), Y = _clientPk.Skip(33).ToArray() }
                });
                while (true)
                {
                    var ecdh = ECDiffieHellman.Create(ECCurve.NamedCurves.nistP256);
                    SharedKey = ecdh.DeriveRawSecretAgreement(client.PublicKey);
                    if ((SharedKey[0] == 0) != LeadingZeroSecret) { ecdh.Dispose(); continue; }
                    var q = ecdh.ExportParameters(false).Q;
                    _serverPk = new byte[] { 4 }.Concat(q.X).Concat(q.Y).ToArray();
                    return ecdh;
                }
            }

            private byte[] Poly1305(params byte[][] parts)
            {
                var mac = new Poly1305();
                mac.Init(new KeyParameter(SharedKey));
                foreach (var part in parts) mac.BlockUpdate(part, 0, part.Length);
                var result = new byte[16];
                mac.DoFinal(result, 0);
                return result;
            }

            private byte[] Gcm(byte[] data, bool encrypt)
            {
                using var aes = new AesGcm(SharedKey, 16);
                if (encrypt)
                {
                    var sealedData = new byte[data.Length + 16];
                    aes.Encrypt(_token, data, sealedData.AsSpan(0, data.Length), sealedData.AsSpan(data.Length));
                    return sealedData;
                }

                var plain = new byte[data.Length - 16];
                aes.Decrypt(_token, data.AsSpan(0, plain.Length), data.AsSpan(plain.Length), plain);
                return plain;
            }
        }

        private static readonly Dictionary<int, string> Parameters = new Dictionary<int, string>
        {
            [5807] = "100311224 ", // firmware 1.00, built 31.12.24 (ddmmyy)
            [5800] = "013",
            [2761] = " 2.5 "
        };

        [Fact]
        public async Task HandshakeWithPinThenEncryptedReadsGiveTheActuatorInfo()
        {
            var link = new SevenLink { DeviceIdleTimeoutMs = 2000 };
            var device = new SecureDevice(link, Parameters, wrongMac: false);
            var deviceTask = Task.Run(device.Run);
            string shownPin = null;
            try
            {
                var info = await new SevenActuatorInfoService(pin => { shownPin = pin; return Task.FromResult<bool?>(true); })
                    // Bounded: once the device has hung up (2 s without a request, e.g. a stalled client), the client's
                    // write thread ends on the broken pipe and a request queued after that is never written, so never times out.
                    .GetActuatorInfoAsync(link.Client, link.Client).WaitAsync(TimeSpan.FromSeconds(30));
                await deviceTask;

                Assert.Equal(device.Pin, shownPin);
                var seven = Assert.IsType<SevenActuatorInfo>(info);
                Assert.Equal(device.SharedKey, seven.EncryptionInfo.SharedKey);
                Assert.True(seven.EncryptionInfo.IsEncrypted);
                Assert.Equal("1.00.00-241231", seven.FirmwareVersion);
                Assert.Equal("2.5", seven.DataDefinitionVersion);
            }
            finally
            {
                link.Dispose();
            }
        }

        [Fact]
        public async Task SharedSecretWithLeadingZeroByteStillGivesTheActuatorInfo()
        {
            var link = new SevenLink { DeviceIdleTimeoutMs = 2000 };
            var device = new SecureDevice(link, Parameters, wrongMac: false) { LeadingZeroSecret = true };
            var deviceTask = Task.Run(device.Run);
            try
            {
                var info = await new SevenActuatorInfoService(pin => Task.FromResult<bool?>(true))
                    .GetActuatorInfoAsync(link.Client, link.Client).WaitAsync(TimeSpan.FromSeconds(30));
                await deviceTask;

                var seven = Assert.IsType<SevenActuatorInfo>(info);
                Assert.Equal(device.SharedKey, seven.EncryptionInfo.SharedKey);
                Assert.Equal("1.00.00-241231", seven.FirmwareVersion);
            }
            finally
            {
                link.Dispose();
            }
        }

        [Theory]
        [InlineData(false)] // PIN declined by the user
        [InlineData(true)]  // server hello with a wrong MAC: no PIN is derived
        public async Task RefusedPinOrWrongServerMacGivesNoInfo(bool wrongMac)
        {
            var link = new SevenLink { DeviceIdleTimeoutMs = 2000 };
            var device = new SecureDevice(link, Parameters, wrongMac);
            var deviceTask = Task.Run(device.Run);
            string shownPin = null;
            try
            {
                var info = await new SevenActuatorInfoService(pin => { shownPin = pin; return Task.FromResult<bool?>(false); })
                    .GetActuatorInfoAsync(link.Client, link.Client).WaitAsync(TimeSpan.FromSeconds(30));
                await deviceTask;

                Assert.Null(info);
                Assert.Equal(wrongMac ? "0" : device.Pin, shownPin);
            }
            finally
            {
                link.Dispose();
            }
        }
    }
}
