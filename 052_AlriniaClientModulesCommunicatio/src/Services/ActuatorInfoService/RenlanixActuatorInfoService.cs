/*
 * Reads the identity of a connected actuator and returns it as an ActuatorInfo, or null on any
 * failure. First it detects the protocol version on the raw streams. Then it builds a matching
 * manager through CommunicationManagerFactory and reads three parameters in a fixed order: ident
 * code, firmware version, data definition version. The first read that fails stops the sequence
 * and yields null. Exceptions are logged rather than thrown. Whenever a manager was created, it is
 * paused and then disposed before the method returns.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ProtocolInfo;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService
{
    public class RenlanixActuatorInfoService : IActuatorInfoService
    {
        /// <summary>
        /// Parameter numbers, each read as a data object of type Parameter. The ident code value is
        /// decoded as an unsigned 16-bit number.
        /// </summary>
        private const int PRM_ID_IDENT_CODE = 3633;
        private const int PRM_ID_FIRMWARE_VERSION = 1759;
        private const int PRM_ID_VERSION_DATA_DEFINITION = 2761;

        public async Task<ActuatorInfo> GetActuatorInfoAsync(System.IO.Stream inStream, System.IO.Stream outStream)
        {
            Log.Info(" +---------------------------------+ ");
            Log.Info(" |          Actuator Info          | ");
            Log.Info(" +---------------------------------+ ");

            // Declared outside both try blocks so the finally can release it. It stays null if
            // protocol detection fails or throws, and then there is nothing to pause.
            RenlanixCommunicationManager communicationManager = null;

            ActuatorInfo? actuatorInfo = null;
            try
            {
                try
                {
                    // ---------- Get Protocol Info ----------
                    var protocolInfoService = new ProtocolInfoService(inStream, outStream);
                    var protocolVersion = await protocolInfoService.GetProtocolVersionAsync();
                    Log.Info($"[{DateTime.Now:hh:mm:ss.fff}] Protocol-Version: {protocolVersion}/{protocolInfoService.ProtocolVersionId} ");
                    var protocolVersionId = protocolInfoService.ProtocolVersionId;
                    // None is checked before the factory call, because Create throws for None.
                    if (protocolVersion == ProtocolVersion.None)
                    {
                        actuatorInfo = null;
                        return actuatorInfo;
                    }

                    communicationManager = CommunicationManagerFactory.Create(protocolVersion, inStream, outStream);

                    // ---------- Read device type info ----------
                    var responseIdentCode = await communicationManager.ReadDataObjectAsync(new RequestReadDataObject(DataObjectInfo.CreateIdentifier(DataObjectIdType.Parameter, PRM_ID_IDENT_CODE)));

                    // A null response and a response flagged with an error are handled alike. The
                    // remaining parameters are never requested.
                    if (responseIdentCode == null || responseIdentCode.HasError)
                    {
                        actuatorInfo = null;
                        return actuatorInfo;
                    }
                    var responseFirmwareVersion = await communicationManager.ReadDataObjectAsync(new RequestReadDataObject(DataObjectInfo.CreateIdentifier(DataObjectIdType.Parameter, PRM_ID_FIRMWARE_VERSION)));
                    if (responseFirmwareVersion == null || responseFirmwareVersion.HasError)
                    {
                        actuatorInfo = null;
                        return actuatorInfo;
                    }
                    // The value is decoded as ASCII, then whitespace is trimmed, then NUL padding.
                    // For example, the bytes of "1.2" followed by two zero bytes give "1.2".
                    var firmwareVersion = Encoding.ASCII.GetString(responseFirmwareVersion.Value)?.Trim().Trim('\0');

                    Log.Info($"[{DateTime.Now:hh:mm:ss.fff}] Firmware-Version: {firmwareVersion} ");

                    var responseVersionDataDefinition = await communicationManager.ReadDataObjectAsync(new RequestReadDataObject(DataObjectInfo.CreateIdentifier(DataObjectIdType.Parameter, PRM_ID_VERSION_DATA_DEFINITION)));
                    if (responseVersionDataDefinition == null || responseVersionDataDefinition.HasError)
                    {
                        actuatorInfo = null;
                        return actuatorInfo;
                    }
                    var dataDefinitionVersion = Encoding.ASCII.GetString(responseVersionDataDefinition.Value)?.Trim().Trim('\0');

                    Log.Info($"[{DateTime.Now:hh:mm:ss.fff}] DataDefinition-Version: {dataDefinitionVersion} ");

                    if (firmwareVersion != null && dataDefinitionVersion != null)
                    {
                        var actuatorId = DeviceIdentType.Unknown;
                        try
                        {
                            // BitConverter.ToUInt16 reads the first two bytes in machine byte
                            // order. On a little-endian machine, bytes 0x10 0x00 give 16, which is
                            // then cast to DeviceIdentType without checking that it is a defined
                            // member. A value shorter than two bytes throws; that case is logged
                            // here and returns null.
                            actuatorId = (DeviceIdentType)BitConverter.ToUInt16(responseIdentCode.Value, 0);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                            actuatorInfo = null;
                            return actuatorInfo;
                        }
                        actuatorInfo = new ActuatorInfo(firmwareVersion, dataDefinitionVersion, protocolVersion, protocolVersionId, actuatorId, true);
                    }
                    else
                    {
                        actuatorInfo = null;
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from detection, the factory or any read, so callers see a
                    // null result instead of an exception.
                    Log.Error(ex);
                    actuatorInfo = null;
                }

                return actuatorInfo;
            }
            finally
            {
                // Pause after last data exchange with actuator.
                if (communicationManager != null)
                {
                    // Runs on every return path, including the early null returns. The pause is
                    // awaited first so it completes while the manager is still alive, and only
                    // then is the manager disposed.
                    await communicationManager.PauseAsync();
                    communicationManager.Dispose();
                }
            }
        }
    }
}
