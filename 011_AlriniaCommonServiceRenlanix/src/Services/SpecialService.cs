/*
 * Static helpers, each sending one special service command through a RenlanixService. They get a
 * new or reused protocol and a typed response from UpdateProtocol. They build the request either
 * as raw bytes when the protocol is old or as a serialized protobuf misc message. They execute the
 * command and copy the result into the response before response.UpdateProtocol.
 * ReadProtocolVersionAsync falls back to a default version on failure, and on fieldbus connections
 * it reads a firmware string to decide whether tunneling works. WriteCopyDownloadAsync runs the
 * request and its pending-poll loop by hand when tunneling is enabled.
 */
using System;
using System.Threading.Tasks;

using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

using Google.Protobuf;

namespace Alrinia.Common.Service.Renlanix.Services
{
    /// <summary>
    /// Ein paar wenige besondere Befehle des serviceProtokolls
    /// </summary>
    internal static class SpecialService
    {
        #region Hilfsmethoden
        /// <summary>
        /// Returns false on a non-fieldbus connection and true on a fieldbus that is not Modbus.
        /// Only for Modbus does it read and compare the firmware string. fwVersion stays "?" unless
        /// the register read succeeds, and ReadProtocolVersionAsync turns that short value into a
        /// timeout error.
        /// </summary>
        private static bool CheckIfTunnelingIsSupportedViaFieldbus(RenlanixService service, out string fwVersion)
        {
            // wenn über Feldbus, dann muss das Tunneling auch vorahnden im Controller sein, sonst gehts nicht
            service.DebugWriteLine($@"### Feldbus ? : {service.IsFieldbusConnection}, {service.ConnectionType}");
            fwVersion = "?";
            if (!service.IsFieldbusConnection)
            {
                return false; // nicht unterstützt
            }
            else if (!service.IsModbusConnection)
            {
                return true;
            }
            ModbusRegisterType registerType = ModbusRegisterType.ReadHoldingRegister;
            // Only Modbus connections reach this line, so the register is always 1759 + 2000 =
            // 3759.
            int register = 1759 + (service.IsModbusConnection ? 2000 : 0);   // Modbus-ServiceProtocol-Register 759
            byte[] data = service.Interface.ReadRegister(service.CurrentDevice, register, registerType);
            // On a null read, fwVersion is still "?" (length 1), which the caller reports as
            // TimeoutOccured, not as unsupported.
            if (data == null) return false; // wahrscheinlich timeout
            var valueType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType.String;
            fwVersion = Device.ServiceProtocol.GetString(valueType, data);
            // A string shorter than 8 characters is rejected without logging. If it is 3 to 7
            // characters long, the caller reports ServiceInterfaceNotSupported, not a timeout.
            if (fwVersion.Length < 8) return false;
            service.LogInfo($"Firmware-Version read = {fwVersion}");

            // The comparison starts at index 8 by default, or at 11 when the third character is
            // '-'. A string without that dash that does not start with "06." is accepted
            // unchecked. Example: "06.12.34-76600" gives Substring(8) = "-76600".
            int start = 8;  // AX-FW
            if (fwVersion[2] == '-') start = 11;
            else if (!fwVersion.StartsWith(@"06.")) return true;  // unbekanntes Format oder andere Betriebsart (PT, CP, MP, AR..)

            string lowest = service.IsModbusConnection ? "-76554" : "-77189";
            // The threshold here is always "-76554", since only Modbus reaches this point. This is
            // a culture-invariant string comparison, not a numeric one. "-76600" vs "-76554"
            // differs first at '6' > '5', so it sorts after and is accepted. A shorter suffix such
            // as "-8" would also sort after it.
            if (string.Compare(fwVersion.Substring(start), lowest, StringComparison.InvariantCulture) < 0)
            {
                return false; // nicht unterstützt
            }
            return true;
        }

        #endregion

        #region Protocol-Version
        /// <summary>
        /// Reads the byte mapping protocol version.
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponseReadProtocolVersion> ReadProtocolVersionAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            // UpdateProtocol fills protocol when it was null and binds the typed response. The
            // code below dereferences protocol straight away.
            service.UpdateProtocol<AppResponseReadProtocolVersion, RenlanixProtocol>(ref protocol, out AppResponseReadProtocolVersion response);
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.ReadProtocolVersion);
            // A failed read is taken as a device with the older interface. It gets the default
            // version number, and the error is cleared so the call succeeds, unless the fieldbus
            // check below sets a new error.
            if (protocol.HasError)
            {
                service.LogInfo("Reading Protocol Version missed (maybe device with old ServiceProtocol-Interface): " + protocol.ErrorMessage, "ReadProtocolVersionAsync");
                service.ProtocolVersionNumber = protocol.GetDefaultProtocolVersion();
                protocol.ResponseValue = protocol.ProtocolVersion;
                protocol.ClearError();

                string fwVersion;
                // On a non-fieldbus connection the check is skipped, so the cleared error stands
                // and the default version is the result.
                if (service.IsFieldbusConnection && !CheckIfTunnelingIsSupportedViaFieldbus(service, out fwVersion))
                {
                    Device.ServiceError error = Device.ServiceError.ServiceInterfaceNotSupported;
                    string errorMessage = $@"Connection via '{service.ConnectionType}' is not possible";
                    // "?" or an empty string means no firmware string was read, so the error
                    // becomes TimeoutOccured. A readable but rejected version keeps
                    // ServiceInterfaceNotSupported.
                    if (string.IsNullOrEmpty(fwVersion) || (fwVersion.Length < 3))
                    {
                        error = Device.ServiceError.TimeoutOccured;
                    }
                    service.LogError(errorMessage);
                    protocol.SetError(error, errorMessage);
                }
            }
            else
            {
                var miscMessage = (protocol.ProtobufMessage as Protocol.Protobuf.PB_Message)?.MiscMsg;
                // Dots are stripped before parsing, e.g. "2.1" becomes "2" + "1" = 21. If the
                // parse fails or the misc message is missing, ProtocolVersionNumber keeps its
                // earlier value.
                if (miscMessage != null && !string.IsNullOrEmpty(miscMessage.ProtVersion) && int.TryParse(miscMessage.ProtVersion.Replace(@".", ""), out int value))
                {
                    service.ProtocolVersionNumber = value;
                }
                // The response carries the raw string, or "?" without a misc message, even when it
                // could not be parsed into a number.
                protocol.ResponseValue = miscMessage != null ? miscMessage.ProtVersion : "?";
            }

            // Both branches end here, so Version is always set, whether from the fallback or from
            // the device.
            response.Version = protocol.ResponseValue;
            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region SaveLogFile
        /// <summary>
        /// Writes a service dummy for checking active connection
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponse> WriteDummyAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            // With the old protocol nothing is sent, and the response is returned as bound by
            // UpdateProtocol. The dummy is only written; no reply is read here.
            if (!protocol.IsOldProtocol)
            {
                await service.WriteProtocolInternAsync(protocol, register:null, context:null, serviceId:RenlanixProtocol.ServiceIdent.WriteDummy);
            }
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Liest den PendingStatus
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponse> ReadPendingAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            // With the old protocol no request is made. With the new one a write is followed by a
            // read of the answer on the same protocol object.
            if (!protocol.IsOldProtocol)
            {
                try
                {
                    protocol.ServiceIdContext.ResultIndex = 1;
                    await service.WriteProtocolInternAsync(protocol, register: null, context: null, serviceId: RenlanixProtocol.ServiceIdent.ReadPending);
                    await service.ReadProtocolInternAsync(protocol);
                }
                catch (Exception ex)
                {
                    // Exceptions from the write or read are not thrown on. They become a ReadError
                    // on the protocol, which response.UpdateProtocol then passes on.
                    protocol.SetError(Device.ServiceError.ReadError, ex.Message);
                }
            }
            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region RTC
        /// <summary>
        /// Liest die Echtzeit
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponseReadRtc> ReadRealTimeClockAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseReadRtc, RenlanixProtocol>(ref protocol, out AppResponseReadRtc response);
            // The old protocol sends no request payload. The new one sends an empty misc message
            // as the request.
            byte[] requestData = null;
            if (!protocol.IsOldProtocol)
            {
                requestData = RenlanixProtocol.CreateMessageForMisc().ToByteArray();
            }

            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.ReadSrvRtc, null, requestData);
            // DateTime(0) is 0001-01-01 00:00:00. It stays the result when the reply is too short,
            // has no misc message, or cannot be converted.
            DateTime value = new DateTime(0);

            try
            {
                if (protocol.IsOldProtocol)
                {
                    // The old reply needs at least 7 values: 0 seconds, 1 minutes, 2 hours, 3 day,
                    // 5 month, 6 year. Index 4 is skipped, matching the day-of-week byte in the
                    // write layout.
                    if (protocol.ResponseValues?.Count >= 7)
                    {
                        var res = protocol.ResponseValues;
                        value = new DateTime(service.GetInt(res[6]), service.GetInt(res[5]), service.GetInt(res[3]), service.GetInt(res[2]), service.GetInt(res[1]), service.GetInt(res[0]));
                    }
                }
                else if (protocol.GetProtobufMiscMessage() is Protocol.Protobuf.Misc_Message miscMessage)
                {
                    value = RenlanixProtocol.CreateDataTime(miscMessage.Time);
                }
            }
            catch (Exception) { }    // unlesbare Werte hinterlassen einen DateTime "0"

            // The formatted text goes to ResponseValue and the DateTime to RtcValue, so both views
            // hold the same value, fallback included.
            protocol.ResponseValue = value.ToString("yyyy-MM-dd HH:mm:ss");
            response.RtcValue = value;
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Setzt die Echtzeit
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="dateTime">DateTime</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponse> WriteRealTimeClockAsync(RenlanixService service, DateTime dateTime, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);

            byte[] requestData = null;
            if (protocol.IsOldProtocol)
            {
                // Eight bytes in this order: second, minute, hour, day of month, day of week (.NET
                // numbering, Sunday = 0), month, then the year split by GetLow and GetHigh.
                requestData = new[] { (byte)dateTime.Second, (byte)dateTime.Minute, (byte)dateTime.Hour, (byte)dateTime.Day, (byte)dateTime.DayOfWeek, (byte)dateTime.Month, service.GetLow(dateTime.Year), service.GetHigh(dateTime.Year) };
            }
            else
            {
                var requestMessage = RenlanixProtocol.CreateMessageForMisc();
                // The protobuf time has no day-of-week field. Seconds through year are sent as
                // unsigned values.
                requestMessage.MiscMsg.Time = new Protocol.Protobuf.DateTime { Secs = (uint)dateTime.Second, Mins = (uint)dateTime.Minute, Hours = (uint)dateTime.Hour, MDay = (uint)dateTime.Day, Month = (uint)dateTime.Month, Year = (uint)dateTime.Year };
                requestData = requestMessage.ToByteArray();
            }
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.WriteSrvRtc, null, requestData);

            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region UpdateLogFile
        /// <summary>
        /// Erzwingt ein Update der EventLog-Log-Datei des aktuellen Renlanixs.
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponse> UpdateEventLogFileAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            // A single command with no request data. The outcome reaches the caller only through
            // the protocol state in the response.
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.SaveLogFile);
            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region ResetFunctionBlock
        internal static async Task<AppResponse> WriteFunctionBlockResetAsync(RenlanixService service, uint fbId, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);

            byte[] requestData = null;
            if (protocol.IsOldProtocol)
            {
                // The old protocol sends the block id as two bytes from GetLow and GetHigh. The
                // new one puts the full uint into MiscMsg.FbId.
                requestData = new[] { service.GetLow(fbId), service.GetHigh(fbId) };
            }
            else
            {
                var requestMessage = RenlanixProtocol.CreateMessageForMisc();
                requestMessage.MiscMsg.FbId = fbId;
                requestData = requestMessage.ToByteArray();
            }
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.WriteFunctionBlockReset, null, requestData);

            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region SetConnectionMonitoring
        internal static async Task<AppResponse> WriteConnectionMonitoringAsync(RenlanixService service, bool enable, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            // The while loop serves only as a block that break can leave: it runs at most once and
            // never with the old protocol.
            while (!protocol.IsOldProtocol)
            {
                // If the cached state already matches the request, nothing is sent and the
                // response is returned without a command.
                if (service.IsConnectionMonitoringEnabled == enable) break;   // nichts zu tun
                var ident = enable ? RenlanixProtocol.ServiceIdent.WriteKeepAliveStart : RenlanixProtocol.ServiceIdent.WriteKeepAliveStop;
                bool stat = await service.ServiceExecute(protocol, ident);

                service.DebugWriteLine("Verbindungueberwachung wurde " + (enable ? "ein" : "aus") + "geschaltet: " + (stat ? "OK" : "Fehler") + ". ");
                // The cached state follows the request whatever stat reports. A later call with
                // the same value therefore sends nothing.
                service.IsConnectionMonitoringEnabled = enable;
                break;  // done
            }

            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region WriteCopyDownload
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        #region Documentation
        /// <summary>
        /// Befehl: Download der Daten aus einem vorherigem eCopy • Modbus: Write 40X
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// <list type="number">
        /// <item><description>Befehl: Download der Daten aus einem vorherigem eCopy • Modbus: Write 40X</description>
        /// <list type="bullet">
        /// <item><description>Data[0] = 1 Start - Lese den eCopy Inhalt aus der eCopy-Box und sende ihn in das Device.</description></item>
        /// <item><description>Data[0] = 1 Stopp - Gibt den "Download" von eCopy-Daten zum AX wieder frei</description></item>
        /// </list>
        /// </item>
        /// </list>
        /// </remarks>
        #endregion
        internal static async Task<AppResponse> WriteCopyDownloadAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            // A single zero byte for the old protocol, null otherwise. It is used only in the
            // non-tunneling branch below.
            byte[] data = null;
            if (protocol.IsOldProtocol)
            {
                data = new byte[1];
            }

            if (service.IsFieldbusConnection)
            {
                // Fieldbus connections wait 1 s before the command; the tunneling branch waits
                // another 1 s after it has finished.
                await Task.Delay(1000);     // FB-Dauerdummyabfrage deaktivieren
            }

            if (service.IsTunnelingEnabled)
            {   // Über Tunneling muss das Protokoll manuell durchgeführt werden, da das eCopy bei TCP nicht direkt in das serviceProtocol gestreamt werden kann

                service.DebugWriteLine("==> WriteSrvCopyDownload (Fieldbus) ...");
                // When tunneling, the command is only written here. Its answer is read and polled
                // in the loop below instead of through ServiceExecute.
                await service.WriteProtocolInternAsync(protocol, register: null, context: null, serviceId: RenlanixProtocol.ServiceIdent.WriteSrvCopyDownload);
                await Task.Delay(100);

                bool isPending = true;
                // nach diesem Überschreiben wird geprüft, ob die Operation schon abgeschlossen ist.
                while (isPending)
                {
                    // Each turn reads the current protocol's answer. The loop ends only when
                    // CheckIfPendingProtocol reports a final (non-pending) reply.
                    await service.ReadProtocolInternAsync(protocol);
                    isPending = protocol.CheckIfPendingProtocol();
                    if (isPending)
                    {
                        service.DebugWriteLine("Is Pending - Write Dummy");
                        // Each pending reply raises InvokePendingProtocolReceived before the 100
                        // ms pause and the next poll request.
                        service.InvokePendingProtocolReceived();
                        await Task.Delay(100);

                        // A fresh protocol is created for every poll. The response stays bound to
                        // the first protocol, which is why the last reply is copied into it after
                        // the loop.
                        protocol = service.CreateProtocol(new AppResponse());
                        protocol.ResponseData = null;

                        protocol.ServiceIdContext.ResultIndex = 1;
                        // This choice uses service.IsOldProtocolVersion, not
                        // protocol.IsOldProtocol: the old version polls with ServiceIdent.None,
                        // the newer one with ReadOnly.
                        if (service.IsOldProtocolVersion)
                        {
                            await service.WriteProtocolInternAsync(protocol, register: null, context: null, serviceId: RenlanixProtocol.ServiceIdent.None);
                        }
                        else
                        {   // wichtig! Register=4 = Response-Register: NICHT WRITE! dass darf keine Änderung am Slave verursachen!
                            await service.WriteProtocolInternAsync(protocol, register: null, context: null, serviceId: RenlanixProtocol.ServiceIdent.ReadOnly);
                        }
                    }
                }

                // This copies the final poll's raw data and result object into the response that
                // UpdateProtocol bound to the original protocol.
                response.ServiceProtocol.ResponseData = protocol.ResponseData;
                response.UpdateFrom(protocol.ResponseObject);
                service.DebugWriteLine("Is Final");
                await Task.Delay(1000);     // FB-Dauerdummyabfrage reaktivieren
            }
            else
            {
                service.DebugWriteLine("==> WriteSrvCopyDownload (not Fieldbus) ...");
                // Without tunneling, ServiceExecute sends the command with data and handles the
                // reply in one call.
                await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.WriteSrvCopyDownload, null, data);
            }

           
            // Both branches finish here, and the request and response strings logged next reflect
            // the response after this update.
            response.UpdateProtocol();

            service.DebugWriteLine("Req : " + response.ServiceProtocol.RequestDataString);
            service.DebugWriteLine("Resp: " + response.ServiceProtocol.ResponseDataString);
            return response;
        }
        #endregion

        #region Reset
        /// <summary>
        /// Führt ein Reset (Neustart) des Renlanixs aus.
        /// Der Befehl kommt teilweise durchs Feldbus (Profibus) als Pending-Befehl zurück!
        /// </summary>
        /// <param name="service">RenlanixService</param>
        /// <param name="protocol">Optional; Falls ein bestehendes Protokoll verwendet werden soll.</param>
        /// <returns></returns>
        internal static async Task<AppResponse> WriteResetAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);

            // A single command with no request data. Any pending handling is left to
            // ServiceExecute.
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.WriteSrvReset);

            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region Communication Check
        /// <summary>
        /// The three public checks differ only in the ServiceIdent they pass to
        /// CheckCommunicationAsync.
        /// </summary>
        internal static async Task<AppResponseCheckCommunication> CheckCanCommunicationAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await CheckCommunicationAsync(RenlanixProtocol.ServiceIdent.ChkCan, service, protocol);
        }
        internal static async Task<AppResponseCheckCommunication> CheckBus1CommunicationAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await CheckCommunicationAsync(RenlanixProtocol.ServiceIdent.ChkBus1, service, protocol);
        }
        internal static async Task<AppResponseCheckCommunication> CheckBus2CommunicationAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await CheckCommunicationAsync(RenlanixProtocol.ServiceIdent.ChkBus2, service, protocol);
        }
        /// <summary>
        /// fbId is a ServiceIdent here. It is both the command sent and the number encoded into the
        /// request.
        /// </summary>
        private static async Task<AppResponseCheckCommunication> CheckCommunicationAsync(RenlanixProtocol.ServiceIdent fbId, RenlanixService service, RenlanixProtocol protocol)
        {
            service.UpdateProtocol<AppResponseCheckCommunication, RenlanixProtocol>(ref protocol, out AppResponseCheckCommunication response);

            byte[] requestData = null;
            if (protocol.IsOldProtocol)
            {
                // The old protocol sends the numeric ident as two bytes. The new one puts it into
                // MiscMsg.FbId.
                requestData = new[] { service.GetLow((uint)fbId), service.GetHigh((uint)fbId) };
            }
            else
            {
                var requestMessage = RenlanixProtocol.CreateMessageForMisc();
                requestMessage.MiscMsg.FbId = (uint)fbId;
                requestData = requestMessage.ToByteArray();
            }
            await service.ServiceExecute(protocol, fbId, null, requestData);

            // After an error TestResult is left unset and only the protocol error reaches the
            // response.
            if (!protocol.HasError)
            {
                if (protocol.IsOldProtocol)
                {
                    // The old protocol parses ResponseValue. A non-numeric value leaves result at
                    // 0, which is still stored as TestResult.
                    int.TryParse(protocol.ResponseValue, out int result);
                    response.TestResult = result;
                }
                else if (protocol.ProtobufMessage is Protocol.Protobuf.PB_Message pdResponseMessage)
                {
                    var miscMessage = pdResponseMessage.MiscMsg;
                    if (miscMessage != null)
                    {
                        // The new protocol's unsigned TestResult is cast to int and also written
                        // back as text into ResponseValue, so both paths expose it the same way.
                        // Without a misc message nothing is set.
                        response.TestResult = (int)miscMessage.TestResult;
                        protocol.ResponseValue = response.TestResult.ToString();
                    }
                }
            }
            response.UpdateProtocol();
            return response;
        }
        #endregion
    }
}
