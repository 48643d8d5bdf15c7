/*
 * Discovers which hardware targets are attached to an Imatic device and pairs each with a firmware
 * string. GetConnectedHardwareAsync picks a path by the communication manager's type. The protobuf
 * path sends one info request and maps the targets it reports. The legacy path pings through the
 * display plate to find base and interface plates, switches to binary mode, hands the link to the
 * application manager, and then reads firmware values through the data definition facade. It can
 * return null when cancellation is seen during discovery, and it returns a partial list when
 * cancellation is seen during the firmware loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using ImaticProtocol = Alrinia.Client.Modules.Communication.Imatic.Protocol;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Services
{
    public class ImaticConnectedHardwareService
    {
        private readonly ImaticDataDefinitionFacade _facade;
        private readonly IImaticCommunicationManager _communicationManager;
        /// <summary>
        /// Receives control of the link once legacy discovery ends; the protobuf path never uses
        /// it.
        /// </summary>
        private readonly IImaticCommunicationManager _applicationCommunicationManager;

        public ImaticConnectedHardwareService(ImaticDataDefinitionFacade facade, IImaticCommunicationManager communicationManager, IImaticCommunicationManager applicationCommunicationManager)
        {
            _facade = facade;
            _communicationManager = communicationManager;
            _applicationCommunicationManager = applicationCommunicationManager;
        }

        /// <summary>
        /// Any manager type other than Legacy goes to the protobuf path, and only the legacy path
        /// uses the token.
        /// </summary>
        public Task<List<ConnectedHardware>> GetConnectedHardwareAsync(CancellationToken ct = default)
        {
            return _communicationManager.Type != ImaticCommunicationManagerType.Legacy
                ? GetProtobufConnectedHardwareAsync()
                : GetLegacyConnectedHardwareAsync(ct);
        }

        private async Task<List<ConnectedHardware>> GetLegacyConnectedHardwareAsync(CancellationToken ct)
        {
            // Both casts throw InvalidCastException if either manager is not a legacy manager.
            var communicationManager = (ImaticLegacyCommunicationManager) _communicationManager;
            var applicationCommunicationManager = (ImaticLegacyCommunicationManager) _applicationCommunicationManager;

            if (ct.IsCancellationRequested)
            {
                return null;
            }

            await communicationManager.NavigateToEntryPointAsync();

            var targets = new List<ImaticDeviceType>();

            // A ping with a 500 timeout identifies the directly attached device. If nothing
            // answers, an empty list is returned rather than null.
            var pingResponse = await communicationManager.SendPingAsync(500);
            if (pingResponse is null)
            {
                return new List<ConnectedHardware>();
            }

            targets.Add(pingResponse.DeviceType);

            // Only a display plate is dialled through to look for a plate behind it; any other
            // first device yields that single target.
            if (pingResponse.DeviceType.IsDisplayPlate())
            {
                PingResponse basePlatePing = null;
                // Dial-through plus ping is tried at most three times. As pings fail, retries goes
                // 3, 2, 1, 0, and the loop stops at 0 or on the first answer.
                var retries = 3;
                do
                {
                    await communicationManager.SendAsync(new RequestDialThrough(false));
                    basePlatePing = await communicationManager.SendPingAsync(500);

                    if (basePlatePing is null && ct.IsCancellationRequested)
                    {
                        return null;
                    }
                } while (basePlatePing is null && --retries > 0);

                // A second target is added only if the ping answered Ok with a type other than the
                // display's, so an answer carrying the display's own type adds nothing.
                if (basePlatePing is not null && basePlatePing.Code == PingResponseCode.Ok && pingResponse.DeviceType != basePlatePing.DeviceType)
                {
                    var deviceType = basePlatePing.DeviceType;

                    if (deviceType.IsBasePlate())
                    {
                        // For a base plate, the ping type is replaced by the target id read from
                        // the plate, and that id drives the checks below.
                        deviceType = await communicationManager.ReadBasePlateTargetId();
                        targets.Add(deviceType);

                        // remote dial display sensor
                        var digitalInputsResult = await communicationManager.ExecuteOperatorCommand
                            ("i", "Digital inputs:", 500L);
                        // The output of operator command "i" is searched for "Remote sensor code:"
                        // followed by digits and whitespace. Only a parsed code of exactly 0 adds
                        // RemoteDialDisplay: "Remote sensor code: 0 " adds it, "Remote sensor
                        // code: 3 " does not, and missing digits fail TryParse and add nothing.
                        if (!string.IsNullOrEmpty(digitalInputsResult))
                        {
                            const string pattern =
                                @"Remote sensor code:\s*(\d*)\s";
                            var matches = Regex.Matches(digitalInputsResult, pattern, RegexOptions.IgnoreCase);
                            if (matches.Count > 0 && matches[0].Groups.Count > 1 && int.TryParse(matches[0].Groups[1].Value, out var remoteSensorCode) &&
                                remoteSensorCode == 0)
                            {
                                targets.Add(ImaticDeviceType.RemoteDialDisplay);
                            }
                        }


                        // Only these two base plate ids are dialled through again, with true, to
                        // reach a further plate. That plate is added if it answers Ok with a type
                        // other than the base plate's.
                        if (deviceType == ImaticDeviceType.PowerLogicDiBasePlate ||
                            deviceType == ImaticDeviceType.MA9_2AC_AC_DC_DI_DA)
                        {
                            await communicationManager.SendAsync(new RequestDialThrough(true));
                            basePlatePing = await communicationManager.SendPingAsync(500);
                            if (basePlatePing is not null && basePlatePing.Code == PingResponseCode.Ok &&
                                basePlatePing.DeviceType != deviceType)
                            {
                                targets.Add(basePlatePing.DeviceType);
                            }
                        }
                    }
                    else
                    {
                        // A non-base-plate answer behind the display is added with the type it
                        // reported.
                        targets.Add(deviceType);
                    }
                }
            }

            if (ct.IsCancellationRequested)
            {
                return null;
            }

            // The link is returned to the entry point and switched to binary mode before any
            // firmware reads.
            await communicationManager.NavigateToEntryPointAsync();
            await communicationManager.EnterBinaryModeAsync();

            var list = new List<ConnectedHardware>();

            // The discovery manager is paused and, after a 500 ms delay, the application manager
            // is resumed. The facade reads below run only after this handover.
            await communicationManager.PauseAsync();
            await Task.Delay(500);
            await applicationCommunicationManager.ResumeAsync();

            foreach (var target in targets)
            {
                string firmware = null;
                // currentTarget may be refined below for interface and encoder plates, while
                // target keeps the discovered type for the DeviceNet check.
                var currentTarget = target;

                // Cancellation here returns the entries collected so far rather than null.
                if (ct.IsCancellationRequested)
                {
                    return list;
                }

                // When the display firmware value cannot communicate, every target gets this fixed
                // marker string as firmware and keeps its discovered type, since all later
                // branches are skipped.
                if (!_facade.DisplayFirmware.CanCommunicate)
                {
                    firmware = "-//-";
                }
                else if (currentTarget.IsDisplayPlate())
                {
                    // Each firmware value is read only if it is not already Ready, so a value read
                    // for an earlier target is reused.
                    if (_facade.DisplayFirmware.Value.ReadWriteState != ReadWriteState.Ready)
                    {
                        await _facade.DisplayFirmware.ReadValueAsync();
                    }

                    firmware = _facade.DisplayFirmware.Value.GetValueAsString();
                }
                else if (currentTarget.IsBasePlate())
                {
                    if (_facade.BasePlateFirmware.Value.ReadWriteState != ReadWriteState.Ready)
                    {
                        await _facade.BasePlateFirmware.ReadValueAsync();
                    }

                    firmware = _facade.BasePlateFirmware.Value.GetValueAsString();
                }
                else if (currentTarget.IsInterfacePlate() && _facade.Interface1Firmware is not null)
                {
                    if (_facade.Interface1Firmware.Value.ReadWriteState != ReadWriteState.Ready)
                    {
                        await _facade.Interface1Firmware.ReadValueAsync();
                    }

                    firmware = _facade.Interface1Firmware.Value.GetValueAsString();

                    // A discovered DeviceNet type is resolved through InterfaceType: 4 becomes
                    // CANOpen, 14 Profinet and 17 EthernetIP. Any other value hits continue, so
                    // the target is left out of the list.
                    if (target == ImaticDeviceType.MA9_2Dual_AS_Intf_DeviceNet)
                    {
                        if (_facade.InterfaceType.Value.ReadWriteState != ReadWriteState.Ready)
                        {
                            await _facade.InterfaceType!.ReadValueAsync();
                        }

                        if (_facade.InterfaceType.Value.Value == 4)
                        {
                            currentTarget = ImaticDeviceType.MA9_2Dual_AS_Intf_CANOpen;
                        }
                        else if (_facade.InterfaceType.Value.Value == 14)
                        {
                            currentTarget = ImaticDeviceType.MA9_2Dual_AS_Intf_Profinet;
                        }
                        else if (_facade.InterfaceType.Value.Value == 17)
                        {
                            currentTarget = ImaticDeviceType.MA9_2Dual_AS_Intf_EthernetIP;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                else if (currentTarget.IsEncoderPlate())
                {
                    if (_facade.Em6RemoteFirmware.Value.ReadWriteState != ReadWriteState.Ready)
                    {
                        await _facade.Em6RemoteFirmware.ReadValueAsync();
                    }

                    firmware = _facade.Em6RemoteFirmware.Value.Value;

                    // Encoder plates take firmware from the raw Em6RemoteFirmware value and are
                    // reclassified by serial number prefix. "SD" gives Em6_Remote_DialModule, "ST"
                    // gives Em6_Remote_2Dis_DI, and anything else gives Em6Remote_DIAO_EF.
                    if (_facade.Em6SerialNumber.Value.ReadWriteState != ReadWriteState.Ready)
                    {
                        await _facade.Em6SerialNumber.ReadValueAsync();
                    }

                    if (_facade.Em6SerialNumber.Value.Value.StartsWith("SD"))
                    {
                        currentTarget = ImaticDeviceType.Em6_Remote_DialModule;
                    }
                    else if (_facade.Em6SerialNumber.Value.Value.StartsWith("ST"))
                    {
                        currentTarget = ImaticDeviceType.Em6_Remote_2Dis_DI;
                    }
                    else
                    {
                        currentTarget = ImaticDeviceType.Em6Remote_DIAO_EF;
                    }
                }

                // NoDeviceDetected entries are dropped. Targets that matched no firmware branch,
                // such as an interface plate with no Interface1Firmware, are still added with null
                // firmware.
                if (currentTarget != ImaticDeviceType.NoDeviceDetected)
                {
                    list.Add(new ConnectedHardware(currentTarget, firmware));
                }
            }

            return list;
        }

        /// <summary>
        /// One InfoRequest returns all connected targets at once, so this path needs no pings,
        /// dial-through or mode changes. Each target is mapped through ConvertToTarget.
        /// </summary>
        private async Task<List<ConnectedHardware>> GetProtobufConnectedHardwareAsync()
        {
            var response = await ((ImaticProtobufCommunicationManager) _communicationManager).SendAsync(new ImaticProtocol.Request
            {
                Info = new ImaticProtocol.InfoRequest()
            });

            var connectedHardware = response.Info.ConnectedTargets;

            // This protocol version lists the connected targets only, without their firmware
            // versions.
            return connectedHardware.Select(x =>
                new ConnectedHardware(ConvertToTarget(x), null)
            ).ToList();
        }

        /// <summary>
        /// Maps each protocol target onto one device type, with Disale mapping to NoDeviceDetected.
        /// This path applies no NoDeviceDetected filter, so such an entry stays in its result. Any
        /// unlisted value throws ArgumentOutOfRangeException, which reaches the caller of
        /// GetConnectedHardwareAsync.
        /// </summary>
        private static ImaticDeviceType ConvertToTarget(ImaticProtocol.Target argTarget)
        {
            return argTarget switch
            {
                ImaticProtocol.Target.MaDoDevice => ImaticDeviceType.MA5_DualLimitSwitch_Meca,
                ImaticProtocol.Target.MaAcDevice => ImaticDeviceType.MA10_QuadLimitSwitch_Meca,
                ImaticProtocol.Target.Ma9Dbdi => ImaticDeviceType.PowerLogicDiBasePlate,
                ImaticProtocol.Target.Ma9Acdc => ImaticDeviceType.ControlLogicDiBasePlate,
                ImaticProtocol.Target.Ma9Can => ImaticDeviceType.MA9_2Dual_AS_Intf_CANOpen,
                ImaticProtocol.Target.Ma9AsInterface => ImaticDeviceType.MA9_2Dual_AS_Intf_ASinterface,
                ImaticProtocol.Target.Em6Remote => ImaticDeviceType.Em6Remote_DIAO_EF,
                ImaticProtocol.Target.Ma9Intf485 => ImaticDeviceType.MA9_2Dual_AS_Intf_RS_485,
                ImaticProtocol.Target.Ma9AcAcDcDaDi => ImaticDeviceType.MA9_2AC_AC_DC_DI_DA,
                ImaticProtocol.Target.Ma9Intfprof => ImaticDeviceType.MA9_2Dual_AS_Intf_Profinet,
                ImaticProtocol.Target.Ma9Intfmodbustcpip => ImaticDeviceType.MA9_2Dual_AS_Intf_ModbusTCPIP,
                ImaticProtocol.Target.Ma9Intfprofibus => ImaticDeviceType.MA9_2Dual_AS_Intf_Profibus,
                ImaticProtocol.Target.Ma9Intfethernetip => ImaticDeviceType.MA9_2Dual_AS_Intf_EthernetIP,
                ImaticProtocol.Target.Em6Device => ImaticDeviceType.Em6Device,
                ImaticProtocol.Target.Disale => ImaticDeviceType.NoDeviceDetected,
                _ => throw new ArgumentOutOfRangeException(nameof(argTarget), argTarget, null)
            };
        }
    }
}
