using System;
using System.Threading.Tasks;
using Google.Protobuf;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix.Services
{
    /// <summary>
    /// Schnittstelle zum Service 'Movement' eines RENLANIX
    /// </summary>
    internal static class MoveCommandService
    {
        #region -----  Original Move-Kommandos  -------

        /// <summary>
        /// Read der Move-Status
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protokoll-Struktur</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> ReadMoveStatusAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveGetStatus, protocol);
        }

        /// <summary>
        /// Write the 'Move-Request'
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protocol-Structure</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> WriteMoveRequestAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveRequest, protocol);
        }

        /// <summary>
        /// Write the 'Move-Release'
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protocol-Structure</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> WriteMoveReleaseAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveRelease, protocol);
        }

        /// <summary>
        /// Write the 'Move-Open'
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protocol-Structure</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> WriteMoveOpenAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveOpen, protocol);
        }

        /// <summary>
        /// Write the 'Move-Close'
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protocol-Structure</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> WriteMoveCloseAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveClose, protocol);
        }

        /// <summary>
        /// Write the 'Move-Stop'
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protocol-Structure</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> WriteMoveStopAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveStop, protocol);
        }

        /// <summary>
        /// Write the 'Move-Reset'
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">Alrinia Protocol-Structure</param>
        /// <returns></returns>
        internal static async Task<AppResponseMoveCommand> WriteMoveResetAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            return await WriteMoveAsync(service, RenlanixProtocol.ServiceIdent.MoveReset, protocol);
        }

        /// <summary>
        /// Write the 'Move'-command asynchronous by using the corresponding service identifier
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="protocol">ALRINIA protocol</param>
        /// <param name="srvIdent">Service interface of the 'Move'-command</param>
        /// <returns>Response of the ALRINIA protocol</returns>
        private static async Task<AppResponseMoveCommand> WriteMoveAsync(RenlanixService service, RenlanixProtocol.ServiceIdent srvIdent, RenlanixProtocol protocol = null)
        {
            // Must run first. Everything below uses protocol and response as set here, including
            // when the caller passed null.
            service.UpdateProtocol<AppResponseMoveCommand, RenlanixProtocol>(ref protocol, out AppResponseMoveCommand response);

            // Move-Service ausführen
            await DoMoveService(service, protocol, srvIdent);

            // Move-Status aus Empfangsdaten extrahieren
            if (protocol.IsOldProtocol)
            {
                // A missing or non-numeric value leaves val at 0, so Status becomes 0.
                int.TryParse(protocol.ResponseValue, out int val);
                response.Status = val;
            }
            else
            {
                var pbMisc = protocol.GetProtobufMiscMessage();
                // Without a Misc message, Status and ResponseValue stay as UpdateProtocol left
                // them.
                if (pbMisc != null)
                {
                    response.Status = (int)pbMisc.MotionStatus;
                    protocol.ResponseValue = response.Status.ToString();        // *** 'response.Value' ist stets leer! => Debugging-Hack ***
                }
            }

            // ggf. Service-Daten der Response setzen
            response.UpdateProtocol();

            return response;
        }

        /// <summary>
        /// Execute the 'Move'-command by using the corresponding service identifier
        /// </summary>
        /// <param name="service">RENLANIX service</param>
        /// <param name="protocol">ALRINIA protocol</param>
        /// <param name="serviceIdent">Service interface of the 'Move'-command</param>
        private static async Task DoMoveService(RenlanixService service, RenlanixProtocol protocol, RenlanixProtocol.ServiceIdent serviceIdent)
        {
            // General error-check
            if (service == null)
            {
                // Nothing is sent without a service. The caller still builds a response from the
                // unchanged protocol.
                return;
            }

            try
            {
                bool isOpenCloseCmds = (serviceIdent == RenlanixProtocol.ServiceIdent.MoveOpen || serviceIdent == RenlanixProtocol.ServiceIdent.MoveClose);
                // May still be forced to true below by a negative timeout.
                bool isNonStream = service.IsTunnelingEnabled;                                                  // NonStream muss bei FieldbusTunneling immer aktiv sein
                int timeout = isNonStream ? CommunicationConfig.MoveRepetitionFieldbusTimeout :
                                            CommunicationConfig.MoveRepetitionTimeout;
                int rate = isNonStream ? CommunicationConfig.MoveRepetitionFieldbusRate :
                                        CommunicationConfig.MoveRepetitionRate;
                // Checked before the sign is stripped, so a negative rate still turns repetitions
                // on. Only zero turns them off.
                bool isMoveRepetitions = (service.IsWriteMoveRepetitionEnabled && rate != 0);     // Move-Writings zyklisch wiederholen?
                int delay = 0;

                // A negative configured timeout means its absolute value plus forced NonStream
                // mode. This must run before the rate check, because the forced delay below is
                // derived from the already positive timeout.
                if (timeout < 0)
                {
                    timeout = Math.Abs(timeout);
                    isNonStream = true;
                }

                if (rate < 0)
                {
                    rate = Math.Abs(rate);
                    // A negative configured rate means its absolute value plus a forced pause. For
                    // example, timeout -1000 and rate -300 give timeout 1000, NonStream, rate 300
                    // and a delay of 1200 ms.
                    delay = timeout + 200;
                }

                // Without repetitions the command is sent directly and the move state is neither
                // read nor changed.
                if (!isMoveRepetitions)
                {
                    await service.ServiceExecute(protocol, serviceIdent);
                    return;
                }
                else
                {
                    // Aktuellen Move-Status prüfen
                    byte[] reqBuffer = null;
                    // Every command except MoveOpen maps to MoveCloseSave. The value is only sent
                    // on the Open/Close paths.
                    var serviceIdentSave = ((serviceIdent == RenlanixProtocol.ServiceIdent.MoveOpen) ?
                        RenlanixProtocol.ServiceIdent.MoveOpenSave : RenlanixProtocol.ServiceIdent.MoveCloseSave);

                    // Move state machine: None, then Request goes to MoveStop, then Open/Close
                    // goes to MoveOpen/MoveClose, then Stop goes back to MoveStop. From None, only
                    // Request changes the state. Every other command falls through and is sent
                    // unchanged.
                    if (service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.None)
                    {
                        // 'Move-Request':
                        if (serviceIdent == RenlanixProtocol.ServiceIdent.MoveRequest)
                        {
                            ChangeCurrentMoveStatus(service, RenlanixProtocol.ServiceIdent.MoveStop);

                            // hier wird der asynchrone Move-Request Request-Changed-Event registriert...
                            service.MoveRequestChanged -= OnServiceMoveRequestChanged;
                            service.MoveRequestChanged += OnServiceMoveRequestChanged;

                            service.WriteMoveForcedDelay = 0;
                            service.WriteMoveNonStream = isNonStream;
                            service.WriteMoveTimeout = 200;
                            service.WriteMoveRepetitionRate = 100;

                            // gemeinsame Werte aus Protokollstruktur überschreiben
                            service.WriteMoveForcedDelay = delay;

                            service.WriteMoveTimeout = timeout;
                            service.WriteMoveRepetitionRate = rate;

                            var pbMiscMsg = RenlanixProtocol.CreateMessageForMisc();
                            pbMiscMsg.MiscMsg.NonStream = (uint)(service.WriteMoveNonStream ? 1 : 0);
                            pbMiscMsg.MiscMsg.MotionTimeout = (uint)service.WriteMoveTimeout;
                            // This buffer is sent with the Request at the end of the method. It
                            // carries the NonStream flag and the motion timeout to the controller.
                            reqBuffer = pbMiscMsg.ToByteArray();
                            service.DebugWriteLine($"(_Info_): Move request service [{service.IdNum}]: Mode = {(pbMiscMsg.MiscMsg.NonStream > 0 ? "NonStream" : "Stream")}" +
                                                   $", Timeout = {pbMiscMsg.MiscMsg.MotionTimeout}, Repetition = {service.WriteMoveRepetitionRate}" +
                                                   $", ForcedDelay = {service.WriteMoveForcedDelay}" );
                            // Anmerkung: Bei Stream-Writings muss der Aufruf von 'WriteAsync()' separat erfolgen!
                        }
                    }
                    else if (service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.MoveStop)
                    {
                        if (isOpenCloseCmds)
                        {
                            ChangeCurrentMoveStatus(service, serviceIdent);
                            service.WriteMoveRepetitionRate = rate;         // Repetition-Rate muss überschrieben werden wegen möglicherweise vorherigem 'Move-Request' ohne Repetition!

                            service.DebugWriteLine($"Move service starting [{service.IdNum}]: {serviceIdentSave}");
                            // The repetition task is started only when the first Save command
                            // succeeds. On failure the state stays Open/Close without a running
                            // loop.
                            if (await service.ServiceExecute(protocol, serviceIdentSave))
                            {
                                MoveTask(service, serviceIdentSave);
                            }
                            return;
                        }
                    }
                    else if (service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.MoveOpen ||
                             service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.MoveClose)
                    {
                        // While a move is active, further Open/Close commands are sent once as
                        // Save commands and start no new task.
                        if (isOpenCloseCmds)
                        {
                            if (service.WriteMoveNonStream)         // NonStream muss bei FieldbusTunneling immer aktiv sein
                            {
                                // Non-Stream: keine Repetition!
                                await service.ServiceExecute(protocol, serviceIdentSave);
                            }
                            else
                            {
                                // Stream: keine Repetition!
                                await service.WriteProtocolInternAsync(protocol, null, null, serviceIdentSave);
                            }

                            // Abort bis MoveRepetition im Erfolgsfall vollständig umgestellt ist wegen Threadlaufzeiten...
                            if (protocol.HasError)
                            {
                                // The message is built before ClearError, which discards the
                                // error, so the text is kept only in the log.
                                var strError = string.Format("[{0}]: {1}", protocol.Error, protocol.ErrorMessage);
                                protocol.ClearError();
                                service.DebugWriteLine("### Exception: Move aborted: " + strError);
                                FinishMoveTask(service);
                            }
                            return;
                        }
                        else if (serviceIdent == RenlanixProtocol.ServiceIdent.MoveStop)
                        {
                            ChangeCurrentMoveStatus(service, RenlanixProtocol.ServiceIdent.MoveStop);
                            service.DebugWriteLine($"Move service STOP [{service.IdNum}]");
                            // Setting the rate to 0 ends the repetition loop after its current
                            // delay. The state stays MoveStop, so a later Open/Close can start a
                            // new move.
                            service.WriteMoveRepetitionRate = 0;        // Repetition-Rate auf 0 setzen, damit Move-Task automatisch beendet wird
                            // Anmerkung: Es wird Move_Stop erst mit 'Move-Release' abgeschlossen...
                        }
                        else
                        {
                            // Move_Request, Move_Release (und alle anderen Move-Services außer Move-Open/-Stop) lösen die Move_Repetitons sofort auf:
                            FinishMoveTask(service);
                        }
                    }

                    // Behandle alle anderen Service-Kombinationen
                    await service.ServiceExecute(protocol, serviceIdent, null, reqBuffer);
                }
            }
            catch (Exception ex)
            {
                // Saved before FinishMoveTask resets the state to None, because the error check
                // below needs the state from before the failure.
                var statusSave = service.CurrentMoveStatus;

                FinishMoveTask(service);

                // ein WriteMove-Timeout einer (nicht erreichbaren) Komponente darf nicht zu einer Exception im Responsecode führen, wenn der MoveState schon gelöscht is..
                if (!(protocol.Error == ServiceError.TimeoutOccured && statusSave == RenlanixProtocol.ServiceIdent.None))
                {
                    protocol.AddError(ServiceError.UnknownError, ex.Message);
                }
            }
        }

        /// <summary>
        /// Action for the event: Changed state of 'Move request service'
        /// </summary>
        private static void OnServiceMoveRequestChanged(object sender, MoveRequestEventArgs e)
        {
            // Service-Instanz extrahieren
            if (sender is RenlanixService srv)
            {
                // Move Reset nur bei 'Request'-False auslösen:
                if (!e.IsRequested)
                {
                    FinishMoveTask(srv);
                }

                srv.DebugWriteLine($"Move Request changed: isRequested = {e.IsRequested}");
            }
        }

        /// <summary>
        /// Change the RENLANIX 'Move'-state by using the corresponding service identifier
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="serviceIdent">Service interface of the 'Move'-command</param>
        private static void ChangeCurrentMoveStatus(RenlanixService service, RenlanixProtocol.ServiceIdent serviceIdent)
        {
            service.CurrentMoveStatus = serviceIdent;
            service.DebugWriteLine($"-> Move State changed to '{serviceIdent}'");
        }

        /// <summary>
        /// Finish the current move: reset the 'Move'-state and stop the repetitions
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        private static void FinishMoveTask(RenlanixService service)
        {
            ChangeCurrentMoveStatus(service, RenlanixProtocol.ServiceIdent.None);
            // After the move ends, later Request changes no longer affect this service.
            service.MoveRequestChanged -= OnServiceMoveRequestChanged;
            service.WriteMoveRepetitionRate = 0;        // Repetition-Rate ausschalten, damit Task sicher zum Ende kommt...
        }

        /// <summary>
        /// Execute in an asynchronous task the OPEN/CLOSE-command by using the corresponding service identifier
        /// </summary>
        /// <param name="service">Renlanix-Service</param>
        /// <param name="serviceIdentSave">Service interface of the 'Move-Open/Close-Save'-command</param>
        private static void MoveTask(RenlanixService service, RenlanixProtocol.ServiceIdent serviceIdentSave)
        {
            // Prevents a second loop while one is still running. A null CurrentMoveTask lets a new
            // task start.
            if (service == null || service.CurrentMoveTask?.IsCompleted == false)
            {
                return;
            }

            service.DebugWriteLine($"Move Task [{service.IdNum}]: {serviceIdentSave}");

            // Not awaited. It is stored in CurrentMoveTask so the check above can see a running
            // loop.
            service.CurrentMoveTask = Task.Run(async () =>
            {
                var cnt = 0;
                var cntMax = 10;                        // alle 10 Updates wird eine forcierte Verzögerung aktiviert

                service.DebugWriteLine($"Move Task [{service.IdNum}] started with Repetitionrate {service.WriteMoveRepetitionRate} ms");

                try
                {
                    // Open-/Close-Kommando direkt ausführen:
                    if (service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.MoveClose)
                    {
                        await service.WriteMoveCloseAsync();
                    }
                    else
                    {
                        await service.WriteMoveOpenAsync();
                    }

                    await Task.Delay(service.WriteMoveRepetitionRate);

                    // The loop ends when the connection drops or when Stop, a released Request or
                    // an error sets the rate to 0.
                    while (service.CurrentState == ServiceState.Connected && service.WriteMoveRepetitionRate > 0)
                    {
                        // Open-/Close-Kommando ausführen:
                        if (service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.MoveClose)
                        {
                            await service.WriteMoveCloseAsync();
                        }
                        else if (service.CurrentMoveStatus == RenlanixProtocol.ServiceIdent.MoveOpen)
                        {
                            await service.WriteMoveOpenAsync();
                        }
                        else
                        {
                            // Trigger Reset ("Move_Open_Request_Close") löst Events aus... dadurch wird diese Task beendet..
                            cnt = 0;
                        }

                        // Nach 10 Writings wird eine Zusatz-Verzögerung durchgeführt zur Verringerung der Netzlast
                        if (service.CurrentMoveStatus != RenlanixProtocol.ServiceIdent.None && service.WriteMoveForcedDelay > 0)
                        {
                            if (++cnt == cntMax)
                            {
                                service.DebugWriteLine($"(_Info_): Move service delay ({service.WriteMoveForcedDelay} ms)");
                                await Task.Delay(service.WriteMoveForcedDelay);
                            }
                        }

                        await Task.Delay(service.WriteMoveRepetitionRate);
                    }
                }
                catch (Exception e)
                {
                    service.DebugWriteLine($"Move Task [{service.IdNum}] canceled: {e.Message}");
                }
                finally
                {
                    service.DebugWriteLine($"Move Task [{service.IdNum}] finished");
                }
            });
        }

        #endregion
    }
}
