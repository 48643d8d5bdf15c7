/*
 * Reads identification data from an actuator over an encrypted link and packages it as a
 * SevenActuatorInfo. GetActuatorInfoAsync wraps the streams in an encryption manager and runs
 * EstablishEncryptedCommunication to agree a key and have the user confirm a PIN. It then applies
 * the resulting encryption info and reads the firmware version, order number and data definition
 * version parameters in turn. The firmware string is reformatted through ReorderDate and dot
 * insertion before it is stored. Null is returned when the PIN is not confirmed or a required
 * parameter has no value.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
    public class SevenActuatorInfoService : IActuatorInfoService
    {
        /// <summary>
        /// Receives the PIN from the device; a result of true lets pairing go on, while false or
        /// null aborts it.
        /// </summary>
        private readonly Func<string, Task<bool?>> _pinCallback;
        private const int FwVersionParId = 5807;
        private const int OrdernumParId = 5800;
        private const int DatadefverParId = 2761;
        private readonly int _protocolVersionId = 100;

        private readonly byte[] _ecotronId = {48, 49, 51};
        private readonly byte[] _modulatingId = {53, 54, 56};


        public SevenActuatorInfoService(Func<string, Task<bool?>> pinCallback)
        {
            _pinCallback = pinCallback;
        }

        public async Task<ActuatorInfo> GetActuatorInfoAsync(Stream inStream, Stream outStream)
        {
            SevenProtoComEncryptionManager communicationManager = new SevenProtoComEncryptionManager(
                new SevenProtoCommunicationManager(inStream, outStream, true, true, "InfoService")
            );

            //reset if resume token is reused
            communicationManager.CommunicationManager.ResetEncryptionInfo();

            // A null result means the user declined or dismissed the PIN prompt, and the manager
            // has already been disposed in that case.
            var encryptionInfo = await EstablishEncryptedCommunication(communicationManager);

            if (encryptionInfo == null)
            {
                return null;
            }

            //everything is prepared for encrypted communication


            communicationManager.CommunicationManager.SetEncryptionInfo(encryptionInfo);

            // These reads happen only after SetEncryptionInfo, so they use the key and init vector
            // just negotiated.
            var fwVersionResp = await communicationManager.CommunicationManager.ReadParameterAsync(new ReadParameterRequest()
            {
                ParameterId = FwVersionParId,
            });

            if(fwVersionResp?.Value == null)
                return null;

            string fwversion = fwVersionResp.Value.StringValue.TrimEnd();
            if (!string.IsNullOrEmpty(fwversion))
            {
                // Versions starting with 1 or 2 carry a date after a three-character prefix that
                // is reordered; such a string shorter than nine characters becomes empty.
                if (fwversion[0] == '1' || fwversion[0] == '2')
                {
                    fwversion = ReorderDate(fwversion);
                }
            }

            // Example: "123050623" reorders to "123230605", the first insert gives "1.23230605"
            // and the second, at index 4, gives "1.23.00-230605". Strings shorter than three
            // characters, including the empty result of ReorderDate, are left unchanged.
            if (fwversion.Length >= 3)
            {
                fwversion = fwversion.Insert(1, ".");
                fwversion = fwversion.Insert(4, ".00-");
            }

            var ordernumResp = await communicationManager.CommunicationManager.ReadParameterAsync(new ReadParameterRequest()
            {
                ParameterId = OrdernumParId,
            });
            if(ordernumResp?.Value == null)
                return null;

            // The order number is kept as ASCII bytes and passed to GetActTypeFromOrderNum.
            byte[] ordernum = Encoding.ASCII.GetBytes(ordernumResp.Value.StringValue);

            var datadefVersion = await communicationManager.CommunicationManager.ReadParameterAsync(new ReadParameterRequest()
            {
                ParameterId = DatadefverParId,
            });

            // Unlike the firmware version and order number, the data definition version is
            // optional and falls back to an empty string.
            var ddv = datadefVersion?.Value?.StringValue.Trim() ?? String.Empty;


            // The link is paused and disposed before returning; the negotiated encryption info,
            // including the resume token, goes back to the caller inside the result.
            await communicationManager.CommunicationManager.PauseAsync();
            communicationManager.CommunicationManager.Dispose();

            return
                new SevenActuatorInfo(fwversion, ddv,
                    ProtocolVersion.BlockLengthAndChecksum, _protocolVersionId, GetActTypeFromOrderNum(ordernum),
                    encryptionInfo
                );
        }

        private async Task<ConnectionEncryptionInfo> EstablishEncryptedCommunication(SevenProtoComEncryptionManager communicationManager)
        {
            // The steps run in a fixed order: crypto info, then the shared key, then a wait so the
            // device can compute its PIN before the PIN is fetched and shown to the user.
            await communicationManager.GetCryptInfoAsync();
            await communicationManager.GetSharedKey();
            //delay for pin calculation on device
            await Task.Delay(500);

            var pin = communicationManager.GetPinValue();

            var userConfirmedPin = await _pinCallback(pin);

            if (!userConfirmedPin.HasValue || !userConfirmedPin.Value)
            {
                communicationManager.CommunicationManager.Dispose();
                return null;
            }

            // Only after confirmation is pairing completed; the resume token returned here is
            // stored with the shared key and init vector.
            var resumeToken = await communicationManager.ConfirmAsync();

            var encryptionInfo = new ConnectionEncryptionInfo(communicationManager.EncryptedConInitOk,
                "ENCRYPTION_VERSION_ISEC", communicationManager.SharedKey, communicationManager.InitVector,
                resumeToken);
            return encryptionInfo;
        }
        /// <summary>
        /// Reorders a date given as ddmmyy after a three-character prefix into yymmdd.
        /// </summary>
        /// <param name="str">firmware version string</param>
        /// <returns>modified string or empty string if source string is too small</returns>
        private string ReorderDate(string str)
        {
            if (str.Length >= 9)
            {
                // Keeps the three-character prefix, then appends the two-character groups at
                // indexes 7, 5 and 3; anything past index 8 is dropped.
                return str.Substring(0, 3) + str.Substring(7, 2) + str.Substring(5, 2) + str.Substring(3, 2);
            }

            return "";
        }

        private DeviceIdentType GetActTypeFromOrderNum(byte[] orderNum)
        {
            return DeviceIdentType.Actuator;
        }


        /// <summary>
        /// Linear search that returns false for an empty array.
        /// </summary>
        private bool IsByteOneOf(byte compareTo, byte[] compareValues)
        {
            foreach (var value in compareValues)
            {
                if (value == compareTo)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
