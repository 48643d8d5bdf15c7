/*
 * Probes an Imatic actuator over a pair of streams and returns an ActuatorInfo with its firmware
 * version and protocol. InitializeAsync drives a legacy communication manager through up to three
 * attempts. Each attempt navigates to the entry point, pings, leaves binary mode or starts the
 * application from the bootloader, and then chooses between the protobuf and legacy protocols. For
 * protobuf, the legacy manager is disposed and a protobuf manager takes over the same streams. For
 * legacy, the manager dials through to the base plate and reads menu node 0. Both paths look the
 * firmware up by menu GUID in GuidManager and fall back to the latest known version.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol.Models;
using Alrinia.Client.Modules.Communication.Imatic.Protocol;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Models;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using ActuatorInfoService = Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    public static class ImaticActuatorInitializer
    {
        /// <summary>
        /// Returns null if navigation fails, the ping is not Ok, the info step fails, or all three
        /// attempts are used up, because actuatorInfo is still null then. A placeholder with null
        /// versions and a final false flag is returned if the application cannot be started, full
        /// initialization is not requested, or the device is not a display plate.
        /// </summary>
        public static async Task<ActuatorInfoService.ActuatorInfo> InitializeAsync(Stream inStream, Stream outStream, bool forceLegacyMode=false, bool fullyInitializeActuator=true)
        {
            var communicationManager = ImaticLegacyCommunicationManager.Create(inStream, outStream, true, true, "LCM");

            var tries = 3;


            try
            {
                ActuatorInfoService.ActuatorInfo actuatorInfo = null;

                // With tries at 3, the check sees 3, 2 and 1, so the body runs three times. Every
                // continue uses up one of them.
                while (tries-- > 0)
                {
                    if (await communicationManager.NavigateToEntryPointAsync() == false)
                        return null;

                    // This first ping is kept in checkInit and later handed to
                    // ProcessLegacyInfoAsync, where its operator mode decides whether binary mode
                    // must be entered.
                    var checkInit = await communicationManager.SendPingAsync(500);


                    if (checkInit?.Code != PingResponseCode.Ok)
                        return null;


                    //assume we're pcm - if mode is binary then leave and ping again
                    if (communicationManager.OperatorMode == ImaticOperatorMode.Binary)
                    {
                        await communicationManager.LeaveBinaryModeAsync();
                        // Restarts at navigation and ping so that the operator mode is read again
                        // after leaving binary mode.
                        continue;
                    }

                    //if mode is bootloader then start application
                    if (communicationManager.OperatorMode == ImaticOperatorMode.Bootloader)
                    {

                        if (await communicationManager.StartApplicationAsync() == false)
                        {
                            actuatorInfo = new ActuatorInfoService.ActuatorInfo(null, null,
                                ActuatorInfoService.ProtocolVersion.Legacy, 0, DeviceIdentType.Unknown,
                                false);
                            break;
                        }
                        //some actuator like iqwrn xrc1.0 reboot while leave bootloader via start application
                    }


                    if (fullyInitializeActuator == false)
                    {
                        actuatorInfo = new ActuatorInfoService.ActuatorInfo(null, null,
                            ActuatorInfoService.ProtocolVersion.Legacy, 0, DeviceIdentType.Unknown,
                            false);
                        break;
                    }



                    // A forced legacy mode takes priority. A manager already in Protobuf mode is
                    // taken as protobuf without asking. Otherwise a switch-mode request sent to
                    // the device decides.
                    var protocolVer = forceLegacyMode ? ActuatorInfoService.ProtocolVersion.Legacy : communicationManager.OperatorMode == ImaticOperatorMode.Protobuf ? ActuatorInfoService.ProtocolVersion.Protobuf : await GetProtocolVersionAsync(communicationManager);

                    // Any device that is not a display plate gets the legacy placeholder, even if
                    // protobuf was detected just above.
                    if (communicationManager.DeviceType.IsDisplayPlate() == false)
                    {
                        actuatorInfo = new ActuatorInfoService.ActuatorInfo(null, null,
                            ActuatorInfoService.ProtocolVersion.Legacy, 0, DeviceIdentType.Unknown,
                            false);
                        break;
                    }



                    if (protocolVer == ActuatorInfoService.ProtocolVersion.Protobuf)
                    {
                        await communicationManager.PauseAsync();
                        communicationManager.Dispose();
                        // Setting the field to null keeps the finally block from pausing and
                        // disposing the legacy manager a second time.
                        communicationManager = null;

                        var protobufCommunicationManager = new ImaticProtobufCommunicationManager(inStream, outStream, true, true, "PcM");

                        // Waits for IsRunningObs to emit true before the info request is sent over
                        // the shared streams.
                        await protobufCommunicationManager.IsRunningObs.Where(x => x).FirstAsync();

                        actuatorInfo = await ProcessProtobufInfoAsync(protobufCommunicationManager);

                        break;
                    }
                    else
                    {
                        // If the dial fails and the device still answers as an interface plate
                        // that accepts a start-air-operation request, the code waits 3 seconds and
                        // retries. Otherwise it logs, waits 1 second and retries. Both paths use
                        // up an attempt.
                        if (await communicationManager.DialThroughBasePlateAsync() == false)
                        {
                            if (await communicationManager.SendPingAsync(500) is {Code : PingResponseCode.Ok} pingResponse
                                && pingResponse.DeviceType.IsInterfacePlate()
                                && await communicationManager.SendAsync(new RequestStartAirOperation()) != null)
                            {
                                await Task.Delay(3000);
                                continue;
                            }

                            Log.Verbose("ImaticActuatorInitializer - Cannot dial through to base plate!");
                            await Task.Delay(1000);

                            continue;
                        }

                        // The device can be in bootloader mode after dialing through, so it is
                        // handled the same way as after the first ping.
                        if (communicationManager.OperatorMode == ImaticOperatorMode.Bootloader)
                        {
                            if (await communicationManager.StartApplicationAsync() == false)
                            {
                                actuatorInfo = new ActuatorInfoService.ActuatorInfo(null, null,
                                    ActuatorInfoService.ProtocolVersion.Legacy, 0,
                                    DeviceIdentType.Unknown, false);
                                break;
                            }
                        }

                        // The result of this navigation is ignored. Reading the info goes ahead
                        // either way.
                        await communicationManager.NavigateToEntryPointAsync();

                        // checkInit comes from the ping taken before dialing, so its mode, not the
                        // mode after the base-plate hop, drives the binary-mode check.
                        actuatorInfo = await ProcessLegacyInfoAsync(checkInit, communicationManager);

                        break;
                    }



                }

                return actuatorInfo;
            }
            finally
            {
                // Only the legacy manager is cleaned up here. The protobuf manager disposes itself
                // inside ProcessProtobufInfoAsync.
                if (communicationManager != null)
                    await communicationManager.PauseAsync();

                communicationManager?.Dispose();
            }

        }




        /// <summary>
        /// Sends an Info request and resolves the reported MenuGuid through GuidManager. A null
        /// menu GUID is looked up as an empty string. The manager is paused and disposed on both
        /// the null-reply path and the success path, and the success path also waits two seconds
        /// before returning.
        /// </summary>
        private static async Task<ActuatorInfoService.ActuatorInfo> ProcessProtobufInfoAsync(
            ImaticProtobufCommunicationManager communicationManager)
        {
            var infoResp =
                await communicationManager
                    .SendAsync(
                        new Alrinia.Client.Modules.Communication.Imatic.Protocol.Request() {Info = new InfoRequest()});

            if (infoResp == null)
            {
                await communicationManager.PauseAsync();
                communicationManager.Dispose();
                return null;
            }

            var infoResponse = infoResp.Info;


            var guidManager = GuidManager.Instance;

            var fw = await guidManager.GetVersionAsync(infoResponse.MenuGuid??"") ??
                          await guidManager.GetLatestVersionAsync();


            await communicationManager.PauseAsync();
            communicationManager.Dispose();

            await Task.Delay(2000);

            return new ActuatorInfoService.ActuatorInfo(fw, fw,
                ActuatorInfoService.ProtocolVersion.Protobuf, 0, DeviceIdentType.Unknown, true);
        }

        /// <summary>
        /// Enters binary mode only when the first ping reported another mode. It then reads menu
        /// node 0 and needs an acknowledged reply, or it returns null.
        /// </summary>
        private static async Task<ActuatorInfoService.ActuatorInfo> ProcessLegacyInfoAsync(
            PingResponse pingResponse, ImaticLegacyCommunicationManager communicationManager)
        {
            if (pingResponse.OperatorMode != ImaticOperatorMode.Binary)
            {
                if (!await communicationManager.EnterBinaryModeAsync())
                    return null;
            }

            var guidManager = GuidManager.Instance;

            var menuResponse = await communicationManager.SendAsync(new RequestReadMenuNode(0)) as ResponseReadMenuNode;

            if (menuResponse?.Acked != true)
                return null;


            //sw version is a guid - search in guidManager
            var fw = await GetVersionFromMenuNode(menuResponse.Payload, guidManager) ??
                          await guidManager.GetLatestVersionAsync();



            return new ActuatorInfoService.ActuatorInfo(fw, fw,
                ActuatorInfoService.ProtocolVersion.Legacy, 0, DeviceIdentType.Unknown, true);
        }

        /// <summary>
        /// Copies 16 bytes starting at the menu node's TextIndexOffset into a Guid and formats it
        /// in braces, such as {00112233-4455-6677-8899-aabbccddeeff}. Guid(byte[]) reads the first
        /// three groups little-endian. A payload shorter than the offset plus 16 makes BlockCopy
        /// throw.
        /// </summary>
        private static Task<string> GetVersionFromMenuNode(byte[] payload, GuidManager manager)
        {

            byte[] guid = new byte[16];

            var menuNode = new MenuNode(payload);

            var guidOffset = menuNode.TextIndexOffset;

            Buffer.BlockCopy(payload, guidOffset, guid, 0, guid.Length);

            var g = new Guid(guid);

            var guidStr = "{" + g.ToString() + "}";

            return manager.GetVersionAsync(guidStr);

        }


        /// <summary>
        /// Asks the device to switch to the protobuf mode value, with a 500 ms timeout. Only a
        /// ResponseSwitchMode with Success true yields Protobuf. A null reply, a reply of another
        /// type, or Success false yields Legacy.
        /// </summary>
        private static async Task<ActuatorInfoService.ProtocolVersion> GetProtocolVersionAsync(
            ImaticLegacyCommunicationManager communicationManager)
        {
            var isProtobuf =
                (await communicationManager.SendAsync(new RequestSwitchMode((byte) ActuatorInfoService.ProtocolVersion.Protobuf)
                {
                    PreferredTimeout = TimeSpan.FromMilliseconds(500),
                }) as ResponseSwitchMode)?.Success == true;

            return isProtobuf ? ActuatorInfoService.ProtocolVersion.Protobuf : ActuatorInfoService.ProtocolVersion.Legacy;
        }
    }
}
