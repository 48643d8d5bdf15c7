/*
 * Opens a device connection and then runs a fixed sequence of steps on it. The steps are optional
 * user-level and protocol-version reads, a fieldbus version check, reading device values or an
 * ident code, and creating the user-info and data-definition services. Data definitions are then
 * loaded from an XML file or internal resources, followed by an optional file-system check and
 * re-subscription of monitored data objects. Between steps, MustBreak checks the cancellation
 * token, the accumulated response error and interface disposal; on any of these it disconnects and
 * the call returns early. Sub-steps use their own protocols and merge their results into the
 * shared response via UpdateFrom.
 */
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Core.Common.Logic.Base;

namespace Alrinia.Common.Service.Renlanix.Services
{
    internal static partial class ConnectService
    {
        /// <summary>
        /// CheckDeviceFileSystem uses these two values as the directory to list and the upper-case
        /// file name it must find there.
        /// </summary>
        private const string ApplicationParameterDir = "PARWORK";
        private const string ApplicationParameterFile = "PRMDAT.BIN";

        /////////////////////////////////////////////////////////
        /// <summary>
        ///     Open Connection to Device.
        /// </summary>
        internal static async Task<AppResponseConnected> ConnectDeviceAsync(RenlanixService service, CancellationToken cancellationToken,
                 RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol(ref protocol, out AppResponseConnected response);

            // Both keep "?" when the data-definition step is skipped, and the final summary log
            // shows that placeholder.
            string dataDefVersionLoaded = "?";
            string dataDefVersionDevice = "?";
            // The connect attempt happens only when not already connected, so calling this on a
            // live connection goes straight to the setup steps.
            if (!service.IsConnected)
            {
                try
                {
                    await service.Interface.ConnectAsync(cancellationToken);
                }
                catch (Exception e)
                {
                    // The exception is recorded rather than rethrown, and execution continues to
                    // the MustBreak checkpoint below.
                    protocol.SetError(ServiceError.UnknownError, e.Message);
                    response.UpdateProtocol();
                }
            }

            service.LogInfo("ConnectionType = " + service.ConnectionType, nameof(ConnectDeviceAsync));

            // This is the first checkpoint. If MustBreak returns true, it has already disconnected
            // and cleared the device values, so returning the response is all that is left.
            if (await MustBreak(service, response, cancellationToken))
            {
                return response;
            }

            // The setting is read once, so the user-level read, the fieldbus ident read and the
            // protocol-version read all follow the same decision.
            bool doReadProtocolVersion = service.EnableAutoReadProtocolVersion;
           
            //===========================================================
            // protocol userlevel? and user login?
            //===========================================================
            if (service.IsConnected && doReadProtocolVersion)
            {
                // The version number is set to 100 before the user-level read, so that read runs
                // under the older protocol setting.
                service.ProtocolVersionNumber = 100;
                RenlanixProtocol ulprotocol = service.CreateProtocol(new AppResponseUserLevel());
                AppResponseUserLevel cmd = await SecurityService.ReadUserLevelAsync(service, ulprotocol);
                response.UpdateFrom(cmd);
                service.LogInfo($"read ({!response.Error}): userlevel = {cmd.UserLevel}, protocol = {(ulprotocol.IsProtobufDetected ? "new" : "old")}", nameof(ConnectDeviceAsync));
                if (response.Error)
                {
                    // These two function errors are cleared so they do not trip the next
                    // MustBreak; any other error from the user-level read ends the connect there.
                    if (response.ServiceProtocol.Error == ServiceError.InvalidFunctionClass ||
                        response.ServiceProtocol.Error == ServiceError.InvalidFunctionCode)
                    {
                        response.ClearError();
                    }
                }
            }

            if (await MustBreak(service, response, cancellationToken))
            {
                return response;
            }

            //===============================================================
            // in FieldBus connection: read device idents
            //===============================================================
            if (service.IsConnected && service.IsFieldbusConnection && doReadProtocolVersion)
            {
                // The pattern match limits the ident read to Profibus interfaces; the idents are
                // only logged and not stored.
                if (service.Interface is IProfibusInterface intf)
                {
                    ProfibusIdents fieldbusIdents = await intf.ReadDeviceIdentsAsync();
                    service.LogInfo($"Profibus Identifikation: IdentCode = {fieldbusIdents.IdentCode}, Profibus-Ident = {fieldbusIdents.IdentNumber}", nameof(ConnectDeviceAsync));
                }
            }

            //===========================================================
            // NEW PROTOCOL: protocol version number
            //===========================================================
            if (service.IsConnected && doReadProtocolVersion)
            {
                // The number is set to 200 before the version read; the log line below shows the
                // value left after the read.
                service.ProtocolVersionNumber = 200;
                var response2 = await SpecialService.ReadProtocolVersionAsync(service, service.CreateProtocol(new AppResponseReadProtocolVersion()));
                response.UpdateFrom(response2);
                service.LogInfo("ProtocolVersion = " + service.ProtocolVersionNumber, nameof(ConnectDeviceAsync));
            }

            if (service.IsConnected == true)
            {
                //=======================================================================
                // Fieldbus connections require protocol version >= 200
                //=======================================================================
                if (service.ProtocolVersionNumber < 200)
                {
                    if (service.IsFieldbusConnection)
                    {
                        // The error is set directly on the response, so the MustBreak that follows
                        // disconnects a fieldbus link that fails the version check.
                        response.Error = true;
                        response.ServiceProtocol.SetError(ServiceError.ConnectionError, SoftwareTexts.T_Fieldbus_NetworkConnectionError);
                        response.UpdateProtocol();
                    }
                }

                //===============================================================
                // check, if still connected
                //===============================================================
                if (await MustBreak(service, response, cancellationToken))
                {
                    return response;
                }

                //=========================================================
                // NEW PROTOCOL: read device values
                //=========================================================
                if (service.EnableAutoReadDeviceValues)
                {
                    var response2 = await DataObjectService.ReadDeviceValuesAsync(service,
                        service.CreateProtocol(new AppResponseReadDeviceValues()));
                    service.LogInfo(response2.DeviceValues.ToStringLine(), nameof(ConnectDeviceAsync));
                    response.UpdateFrom(response2);
                }

                // read generic (if no mom available)
                else if (service.EnableAutoReadAfterConnection)
                {
                    // ReadPrm is given the main response and protocol, so its outcome shows up in
                    // response.Error, which the log line reads.
                    AppResponseReadDataObject response2 = await DataObjectService.ReadPrm(service,
                             ParameterId.DeviceIdentcode, response, protocol, nameof(ParameterId.DeviceIdentcode));
                    service.LogInfo("Communication checked with reading device ident code = " + response2.Value + ", " + (response.Error ? "Error" : "OK"), nameof(ConnectDeviceAsync));
                }

                //==================================================================
                // check, if still connected
                //==================================================================
                if (await MustBreak(service, response, cancellationToken))
                {
                    return response;
                }

                //========================================================================
                // service: User info
                //========================================================================
                if (service.UserInfoManager == null)
                {
                    // The manager is created only when absent, so one set on the service earlier
                    // is kept on later calls.
                    service.UserInfoManager = new Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User.UserInfoManager(1);
                }
                if (service.DataDefinitionService == null)
                {
                    // The service is built from the current device values only when none exists;
                    // later calls reuse the existing instance as is.
                    service.DataDefinitionService = new Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataDefinitionServiceRenlanix(
                            service.CurrentDeviceValues.IdentCode.MapToDeviceIdentType().MapToProductType(),
                                 service.CurrentDeviceValues.FirmwareVersion,
                                 service.UserInfoManager,
                                 service.CurrentDeviceValues.IdentCode.MapToDeviceIdentType(),
                                 service.CurrentDeviceValues.ProductModel.MapToProductVariantAC2());

                }
                var dataDefService = service.DataDefinitionService;
                service.LogInfo($"EnableAutoLoadDataDefinition,File = {service.EnableAutoLoadDataDefinition}, {service.EnableAutoLoadDataDefinitionFile}" +
                    $" / infoMan = {service.UserInfoManager != null}, DevValue = {service.CurrentDeviceValues.AreValid}, dataDefServ = {dataDefService != null}", nameof(ConnectDeviceAsync));

                // Enabling file loading turns on data-definition loading as well, and this flag
                // stays set on the service after the call.
                if (service.EnableAutoLoadDataDefinitionFile)
                {
                    service.EnableAutoLoadDataDefinition = true;
                }

                // Loading needs valid device values, because the device's data-definition version
                // and identity come from them.
                if (service.UserInfoManager != null && service.EnableAutoLoadDataDefinition && service.CurrentDeviceValues.AreValid)
                {
                    // This captures the version in memory before any load; if it already equals
                    // the device version, the internal reload below is skipped.
                    dataDefVersionLoaded = service.DataDefinitionService.LoadedVersion;
                    string errMsg = string.Empty;
                    bool loadInternal = true;
                    if (service.EnableAutoLoadDataDefinitionFile && dataDefService != null)
                    {
                        var dataDefProjectName = service.DeviceProductProjectName;
                        // If DataDefinitionFilePath is set, it is used as the folder. Otherwise
                        // the folder is DataDefinitionSubFolder under DataDefinitionFolderBase, or
                        // under MyDocuments when that base is empty.
                        string folderPath = string.IsNullOrEmpty(RenlanixService.DataDefinitionFilePath)
                                ? System.IO.Path.Combine(
                                    (string.IsNullOrEmpty(RenlanixService.DataDefinitionFolderBase)
                                        ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : RenlanixService.DataDefinitionFolderBase),
                                        RenlanixService.DataDefinitionSubFolder)
                                        : RenlanixService.DataDefinitionFilePath;
#pragma warning disable SA1003
                        // The file name is DataDefinitionFileBase followed by the product project
                        // name and ".xml", inside the folder chosen above.
                        string fileName = System.IO.Path.Combine(folderPath, RenlanixService.DataDefinitionFileBase + dataDefProjectName + ".xml");
                        service.LogInfo("Loading DataDefinition from file: " + fileName, nameof(ConnectDeviceAsync));
                        if (System.IO.File.Exists(fileName))
                        {
                            // Once a file is found, internal resources are never tried, even if
                            // the file's version differs from the device; such a mismatch is only
                            // reported further down.
                            loadInternal = false;
                            await dataDefService.LoadFromXmlFileAsync(fileName, false);
                        }
                        else
                        {
                            service.LogInfo("DataDefinition file not found: " + fileName, nameof(ConnectDeviceAsync));
                        }
                    }

                    dataDefVersionDevice = service.CurrentDeviceValues.DataDefinitionVersion;
                    // The internal load runs only when no file was used and the loaded version
                    // differs from the device version.
                    if (loadInternal && dataDefVersionLoaded != dataDefVersionDevice)
                    {
                        try
                        {
                            service.LogInfo("Loading DataDefinition from intern: " + dataDefVersionDevice, nameof(ConnectDeviceAsync));
                            await service.DataDefinitionService.LoadFromStreamProviderAsync(
                                new ResourceStreamProviderDataDefinition(service.DataDefinitionService.ProductType,
                                                                         service.DataDefinitionService.ProductVariant.Variant,
                                                                         service.DeviceIdentType.GetGeneration()), dataDefVersionDevice, true);
                        }
                        catch (Exception ex)
                        {
                            // The first fallback is the default internal definition, requested
                            // with a null version. If that also fails, its message is kept in
                            // errMsg for the mismatch error below.
                            try
                            {
                                service.LogInfo("Loading DataDefinition failed: " + ex.Message, nameof(ConnectDeviceAsync));
                                service.LogInfo("Loading default DataDefinition from intern", nameof(ConnectDeviceAsync));
#pragma warning disable SA1118
                                await service.DataDefinitionService.LoadFromStreamProviderAsync(
                                    new ResourceStreamProviderDataDefinition(service.DataDefinitionService.ProductType, service.DataDefinitionService.ProductVariant.Variant, service.DeviceIdentType.GetGeneration()),
                                    null, true);

                            }
                            catch (Exception ex2)
                            {
                                errMsg = ", Error = " + ex2.Message;
                            }
                        }
                    }

                    // The version is re-read after any load so the comparison below reflects what
                    // is actually in memory now.
                    dataDefVersionLoaded = service.DataDefinitionService.LoadedVersion;
                    service.LogInfo("Loaded DataDefinition = " + dataDefVersionLoaded, nameof(ConnectDeviceAsync));

                    // Example: with a device version of "5" and a loaded version of "4", a
                    // DataDefinitionsDifferent error is set on protocol and carries errMsg when
                    // the fallback failed.
                    if (dataDefVersionLoaded != dataDefVersionDevice)
                    {
                        protocol.SetError(ServiceError.DataDefinitionsDifferent,
                            "Data-Definition Loading Problem: loaded version = " + dataDefVersionLoaded + ", device version = " + dataDefVersionDevice + errMsg);
                    }
                }

                //======================================================================
                // check, if still connected
                //======================================================================
                if (await MustBreak(service, response, cancellationToken))
                {
                    return response;
                }

                //=================================================================
                // Check, if device file system is OK
                //=================================================================
                if (service.EnableCheckDeviceFileSystem)
                {
                    // The check gets its own protocol, and its result is merged into the shared
                    // response.
                    AppResponse response2 = await CheckDeviceFileSystem(service, service.CreateProtocol(new AppResponse()));
                    response.UpdateFrom(response2);
                    // Only an error, not a warning, triggers the disconnect. The error stays in
                    // the response, so the re-subscription below is skipped.
                    if (response.ServiceProtocol.HasError)
                    {
                        // FileSystem Error => Disconnect!
                        await DisconnectDeviceAsync(service, service.CreateProtocol(new AppResponseDisconnected()));
                    }
                }

                if (!response.Error)
                {
                //=======================================================
                // Re-subscribe data objects
                //======================================================
                service.LogInfo($"==> {service.DataObjectAboManager.Items.Count} Datenobjekte muessen nachabonniert werden", nameof(ConnectDeviceAsync));
                    if ((service.IsConnected == true) && (service.DataObjectAboManager.Items.Count > 0))
                    {
                        // The loop runs over a copy, so changes to Items during the awaited
                        // monitoring writes cannot break the enumeration.
                        System.Collections.Generic.Dictionary<string, int> dictClone = new System.Collections.Generic.Dictionary<string, int>(service.DataObjectAboManager.Items);
                        foreach (System.Collections.Generic.KeyValuePair<string, int> keyValue in dictClone)
                        {
                            // Each subscription key carries both the data object id and its type,
                            // which the helper parses out.
                            var dataObjectId = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetDataObjectId(keyValue.Key);
                            var dataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetDataObjectType(keyValue.Key);
                            service.DebugWriteLine($"Abonniere {keyValue.Key}:  Zaehler = {keyValue.Value}");
                            AppResponse cmdResponse = await DataObjectService.WriteMonitoringAsync(service,
                                dataObjectId, dataObjectType, true, service.CreateProtocol(new AppResponse()));
                            response.UpdateFrom(cmdResponse);
                            // The first failed subscription stops the loop, and the remaining
                            // objects stay unsubscribed.
                            if (cmdResponse.Error) break;
                        }
                    }
                }
            }

            //======================================================================
            response.UpdateProtocol();

            // The summary is logged on every path that reaches this point, including ones with an
            // error.
            string infoMessage = $"Verbindung = {service.ConnectionType}, Protokoll-Vers. = {service.ProtocolVersion}, " +
                                 $"DatenDef: Steuerung = {dataDefVersionDevice}, geladen = {dataDefVersionLoaded}, " +
                                 $"KeepAlive in Unreq. = {!service.IsKeepAliveIgnoredWhileUnrequestProtocols}, " +
                                 $"{service.CurrentDeviceValues.ToStringLine()}, " +
                                 $"Nachabonniert = {service.DataObjectAboManager.Items.Count}";
            IoLogger.AddInfo((int)service.ConnectionType, service.IdNum, infoMessage);
            // On failure, a separate log entry records the error message from the service
            // protocol.
            if (response.Error)
            {
                IoLogger.AddLog((int)service.ConnectionType, service.IdNum, "Verbindungsfehler: " + response.ServiceProtocol.ErrorMessage);
            }

            // This final check disconnects on an error or cancellation raised by the last steps;
            // its return value is not needed because the response is returned either way.
            await MustBreak(service, response, cancellationToken);
            return response;
        }

        /// <summary>
        /// Returns false with no side effects unless cancellation is requested, the response has an
        /// error, or the interface is disposed. In those cases it sets a Cancelation error only for
        /// the disposed case, clears the device values, disconnects while ignoring any exception,
        /// and returns true.
        /// </summary>
        private static async Task<bool> MustBreak(RenlanixService service, AppResponse response, CancellationToken token)
        {
            // stop ?
            if (token.IsCancellationRequested || response.Error || service.Interface.IsDisposed)
            {
                // please break !
                service.LogInfo($"ConnectDeviceAsync Break 1, IsConnected = {service.IsConnected}, IsDisposed = {service.Interface.IsDisposed}",nameof(MustBreak));

                //==============================================================================
                // force cancelation
                //==============================================================================
                if (service.Interface.IsDisposed)
                {
                    // Only disposal overrides the error here. A token cancellation with no error
                    // leaves the response error-free, so the caller gets an early return without
                    // an error.
                    response.ServiceProtocol.SetError(ServiceError.Cancelation, "device is disconnected");
                    response.UpdateProtocol();
                }

                // Device values are cleared so that values read before the break are not used
                // after the early return.
                service.CurrentDeviceValues.Clear();

                // close device
                try
                {
                    // Exceptions from the disconnect are swallowed so that a break always reports
                    // true to the caller.
                    await service.Interface.DisconnectAsync();
                }
                catch (Exception)
                {
                    // ignore
                }

                service.LogInfo($"ConnectDeviceAsync Break 2, IsConnected = {service.IsConnected}, IsDisposed = {service.Interface.IsDisposed}",nameof(MustBreak));

                return true;
            }

            return false;
        }
    }
}
