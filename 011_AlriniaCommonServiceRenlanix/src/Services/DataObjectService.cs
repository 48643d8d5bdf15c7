using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using ProtocolDataType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType;

namespace Alrinia.Common.Service.Renlanix.Services
{
    /// <summary>
    /// Schnittstelle zum Service 'Data objects' eines RENLANIX: reading and writing values of
    /// parameters, process values and channels, switching their monitoring, and reading the
    /// device values. Requests of the old protocol carry the object number as two bytes (low byte
    /// first) followed by the value; the new protocol (version 200 and up) sends a data-object
    /// message.
    /// </summary>
    internal static class DataObjectService
    {
        private const byte FnCodeRead = 0x01;
        private const byte FnCodeWrite = 0x02;
        private const byte FnCodeMonitorOnV2 = 10;
        private const byte FnCodeMonitorOffV2 = 11;
        private const byte FnCodeMonitorOnV1 = 15;
        private const byte FnCodeMonitorOffV1 = 16;
        private const byte FnCodeGlobalSimOnV2 = 8;
        private const byte FnCodeGlobalSimOffV2 = 9;
        private const byte FnCodeLocalSimOnV2 = 6;
        private const byte FnCodeLocalSimOffV2 = 15;
        private const byte FnCodeSimulatedValueV2 = 7;
        // Simulation function codes: new protocol (every type), old protocol parameters, old
        // protocol process data and channels. The old protocol has no service that switches the
        // simulation of one object off.
        private static readonly byte[] FnCodesGlobalSimOn = { FnCodeGlobalSimOnV2, (byte)RenlanixFunctionCodeParameter.GLOBAL_SIM_ON, (byte)RenlanixFunctionCodeProcData.FCO_PD_GLOBAL_SIM_ON };
        private static readonly byte[] FnCodesGlobalSimOff = { FnCodeGlobalSimOffV2, (byte)RenlanixFunctionCodeParameter.GLOBAL_SIM_OFF, (byte)RenlanixFunctionCodeProcData.FCO_PD_GLOBAL_SIM_OFF };
        private static readonly byte[] FnCodesLocalSimOn = { FnCodeLocalSimOnV2, (byte)RenlanixFunctionCodeParameter.LOCAL_SIM_ON, (byte)RenlanixFunctionCodeProcData.FCO_PD_LOCAL_SIM_ON };
        private static readonly byte[] FnCodesLocalSimOff = { FnCodeLocalSimOffV2 };
        private static readonly byte[] FnCodesSimulatedValue = { FnCodeSimulatedValueV2, (byte)RenlanixFunctionCodeParameter.SIM_TRIGUPDATE, (byte)RenlanixFunctionCodeProcData.FCO_PD_SIM_TRIGUPDATE };

        /// <summary>
        /// Reads the value of a data object. With a data definition the value is decoded with the
        /// object's type and passed to the object; without one, the raw value bytes are returned as
        /// hex text.
        /// </summary>
        internal static async Task<AppResponseReadDataObject> ReadDataObjectAsync(RenlanixService service, int id, DataObjectType objType, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseReadDataObject, RenlanixProtocol>(ref protocol, out AppResponseReadDataObject response);
            response.DataObjectIdNum = id;
            response.DataObjectType = objType;
            response.DataObjectId = DataObjectHelper.GetIdentifier(objType, id);
            protocol.DataObject = FindDataObject(service, response.DataObjectId);

            var serviceId = RenlanixProtocol.GetAlriniaServiceIdOfDataObject(objType, FnCodeRead, service.ProtocolVersionNumber);
            await service.ServiceExecute(protocol, serviceId, null, CreateRequest(protocol, (uint)id));

            if (!protocol.HasError)
            {
                var valueBytes = GetValueBytes(protocol);
                if (protocol.DataObject != null)
                {
                    if (protocol.IsProtobufUsed || protocol.ResponseValue != null)
                    {
                        protocol.UpdateResponseValueByDataObject(false);
                    }
                }
                else
                {
                    protocol.ResponseValue = valueBytes != null ? BitConverter.ToString(valueBytes).Replace("-", string.Empty) : null;
                }

                response.Value = protocol.ResponseValue;
                response.UpdateTime = protocol.ResponseTime;
            }
            else
            {
                response.ErrorDetails = protocol.ErrorMessage;
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Writes a value to a parameter. The value is converted with the object's data type (the
        /// data definition must be loaded); the device's acceptance is checked by the result byte.
        /// </summary>
        internal static async Task<AppResponseWriteDataObject> WriteDataObjectAsync(RenlanixService service, int id, DataObjectType objType, string value, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseWriteDataObject, RenlanixProtocol>(ref protocol, out AppResponseWriteDataObject response);
            response.DataObjectIdNum = id;
            response.DataObjectType = objType;
            response.DataObjectId = DataObjectHelper.GetIdentifier(objType, id);
            response.Value = value;

            var valueBytes = ConvertValue(service, protocol, response.DataObjectId, value);
            if (protocol.HasError)
            {
                response.UpdateProtocol();
                return response;
            }

            var dataObject = protocol.DataObject;
            var serviceId = RenlanixProtocol.GetAlriniaServiceIdOfDataObject(objType, FnCodeWrite, service.ProtocolVersionNumber);
            await service.ServiceExecute(protocol, serviceId, null, CreateRequest(protocol, (uint)id, valueBytes));
            if (!protocol.HasError)
            {
                dataObject.ValueAbstract.SetValueBase(value, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.ReadAfterWrite);
                protocol.ResponseValue = value;
            }
            else
            {
                response.ErrorDetails = protocol.ErrorMessage;
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Reads the data objects one after the other and stores each value read in its object. An
        /// object the device does not read is listed in MissingDataObjects and the reads go on; a
        /// timeout ends them with its error. Progress counts the objects; a cancelled token stops
        /// before the next read (IsCanceled).
        /// </summary>
        internal static async Task<AppResponseReadDataObjects> ReadDataObjectsAsync(RenlanixService service, IList<DataObjectRenlanix> dataObjects, CancellationToken cancellationToken, ProgressHandler progressHandler, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseReadDataObjects, RenlanixProtocol>(ref protocol, out AppResponseReadDataObjects response);
            var read = new List<DataObjectRenlanix>();
            var missing = new List<string>();
            progressHandler?.SetupNumbers(dataObjects.Count);
            foreach (var dataObject in dataObjects)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    response.IsCanceled = true;
                    break;
                }

                var single = await ReadDataObjectAsync(service, DataObjectHelper.GetDataObjectId(dataObject.ID), dataObject.DataObjectType, service.CreateProtocol(new AppResponseReadDataObject()));
                if (!single.Error)
                {
                    dataObject.ValueAbstract.SetValueBase(single.Value, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Actuator);
                    read.Add(dataObject);
                }
                else
                {
                    missing.Add(dataObject.ID);
                    if (single.ServiceProtocol.Error == ServiceError.TimeoutOccured)
                    {
                        response.UpdateFrom(single);
                        break;
                    }
                }
                progressHandler?.IncCurrentNumber();
            }

            response.DataObjects = read;
            response.MissingDataObjects = missing;
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Switches the simulation of all data objects of the type on or off. On success the
        /// service's flag of the type follows and GlobalSimulationChanged is raised.
        /// </summary>
        internal static async Task<AppResponseSimulation> WriteGlobalSimulationAsync(RenlanixService service, DataObjectType objType, bool switchOn, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseSimulation, RenlanixProtocol>(ref protocol, out AppResponseSimulation response);
            await service.ServiceExecute(protocol, GetSimulationServiceId(service, objType, switchOn ? FnCodesGlobalSimOn : FnCodesGlobalSimOff));
            if (!protocol.HasError)
            {
                switch (objType)
                {
                    case DataObjectType.Parameter: service.IsPrmGlobalSimulationActive = switchOn; break;
                    case DataObjectType.ProcessData: service.IsPzdGlobalSimulationActive = switchOn; break;
                    case DataObjectType.Channel: service.IsChnGlobalSimulationActive = switchOn; break;
                }
                service.InvokeGlobalSimulationChanged(new SimulationEvenArgs(objType, switchOn));
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Switches the simulation of one data object on or off (its simulated value is written
        /// with WriteSimulatedValueAsync).
        /// </summary>
        internal static async Task<AppResponseSimulation> WriteLocalSimulationAsync(RenlanixService service, int id, DataObjectType objType, bool enable, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseSimulation, RenlanixProtocol>(ref protocol, out AppResponseSimulation response);
            if (!enable && service.ProtocolVersionNumber < 200)
            {
                protocol.SetError(ServiceError.ServiceInterfaceNotSupported, "Local simulation off is not supported by the old protocol");
            }
            else
            {
                await service.ServiceExecute(protocol, GetSimulationServiceId(service, objType, enable ? FnCodesLocalSimOn : FnCodesLocalSimOff), null, CreateSimulationRequest(protocol, (uint)id));
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Writes the value (converted with the object's data type) and the status byte (bit 7 =
        /// good, the rest the status info) a simulated data object shows.
        /// </summary>
        internal static async Task<AppResponseSimulation> WriteSimulatedValueAsync(RenlanixService service, int id, DataObjectType objType, string value, byte status, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseSimulation, RenlanixProtocol>(ref protocol, out AppResponseSimulation response);
            var valueBytes = ConvertValue(service, protocol, DataObjectHelper.GetIdentifier(objType, id), value);
            if (!protocol.HasError)
            {
                await service.ServiceExecute(protocol, GetSimulationServiceId(service, objType, FnCodesSimulatedValue), null, CreateSimulationRequest(protocol, (uint)id, valueBytes, status));
            }

            response.UpdateProtocol();
            return response;
        }

        private static RenlanixProtocol.ServiceIdent GetSimulationServiceId(RenlanixService service, DataObjectType objType, byte[] fnCodes)
        {
            var fnCode = service.ProtocolVersionNumber >= 200 ? fnCodes[0] : objType == DataObjectType.Parameter ? fnCodes[1] : fnCodes[2];
            return RenlanixProtocol.GetAlriniaServiceIdOfDataObject(objType, fnCode, service.ProtocolVersionNumber);
        }

        /// <summary>
        /// Request data of a simulation service: a data-object message, with the status split into
        /// value and info when a value is given (new protocol), else the object number low byte
        /// first, ident and user level (0), then status and value.
        /// </summary>
        private static byte[] CreateSimulationRequest(RenlanixProtocol protocol, uint id, byte[] valueBytes = null, byte status = 0)
        {
            if (protocol.IsProtobufUsed)
            {
                var message = RenlanixProtocol.CreateMessageForDataObject(id, valueBytes);
                message.DoMsg.Status.DoStatVal = (E_DO_STATUS_VALUE)(status >> 7);
                message.DoMsg.Status.DoStatInfo = (E_DO_STATUS_INFO)(status & 0x7F);
                return message.ToByteArray();
            }

            var data = new List<byte> { (byte)(id & 0xff), (byte)((id >> 8) & 0xff), 0, 0 };
            if (valueBytes != null)
            {
                data.Add(status);
                data.AddRange(valueBytes);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Reads one parameter; errors are passed on to the given response as well.
        /// </summary>
        internal static async Task<AppResponseReadDataObject> ReadPrm(RenlanixService service, ParameterId parameterId, AppResponse response, RenlanixProtocol protocol, string name)
        {
            var prmResponse = await ReadDataObjectAsync(service, (int)parameterId, DataObjectType.Parameter, service.CreateProtocol(new AppResponseReadDataObject()));
            if (prmResponse.Error)
            {
                service.LogWarning($"Reading {name} ({(int)parameterId}) failed: {prmResponse.ErrorMessage}");
            }
            response?.UpdateFrom(prmResponse);
            return prmResponse;
        }

        /// <summary>
        /// Switches the monitoring (unrequested updates) of a data object on or off.
        /// </summary>
        internal static async Task<AppResponse> WriteMonitoringAsync(RenlanixService service, int dataObjectId, DataObjectType dataObjectType, bool enable, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            var isV2 = service.ProtocolVersionNumber >= 200;
            var fnCode = enable ? (isV2 ? FnCodeMonitorOnV2 : FnCodeMonitorOnV1) : (isV2 ? FnCodeMonitorOffV2 : FnCodeMonitorOffV1);
            var serviceId = RenlanixProtocol.GetAlriniaServiceIdOfDataObject(dataObjectType, fnCode, service.ProtocolVersionNumber);
            await service.ServiceExecute(protocol, serviceId, null, CreateRequest(protocol, (uint)dataObjectId));
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Switches off the monitoring of every subscribed data object; the first failure stops.
        /// </summary>
        internal static async Task<AppResponse> WriteMonitoringToDisableAllAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            foreach (var identifier in service.DataObjectAboManager.Items.Keys.ToList())
            {
                var result = await WriteMonitoringAsync(service, DataObjectHelper.GetDataObjectId(identifier),
                    DataObjectHelper.GetDataObjectType(identifier), false, service.CreateProtocol(new AppResponse()));
                response.UpdateFrom(result);
                if (result.Error)
                {
                    break;
                }
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Reads the values that identify the device. They are read by number, so no data
        /// definition is needed; a value that cannot be read is listed in FailedReadingList.
        /// </summary>
        internal static async Task<AppResponseReadDeviceValues> ReadDeviceValuesAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseReadDeviceValues, RenlanixProtocol>(ref protocol, out AppResponseReadDeviceValues response);
            var values = new DeviceValues();
            var failed = new List<string>();

            async Task<byte[]> Read(ParameterId id)
            {
                var p = service.CreateProtocol(new AppResponseReadDataObject());
                await service.ServiceExecute(p, RenlanixProtocol.GetAlriniaServiceIdOfDataObject(DataObjectType.Parameter, FnCodeRead, service.ProtocolVersionNumber),
                    null, CreateRequest(p, (uint)id));
                if (p.HasError)
                {
                    failed.Add(id.ToString());
                    response.UpdateFrom(p.ResponseObject);
                    return null;
                }
                return GetValueBytes(p);
            }

            string Text(byte[] bytes) => bytes == null ? string.Empty : ServiceProtocol.GetString(ProtocolDataType.String, bytes);
            int Number(byte[] bytes) => bytes == null || bytes.Length == 0 ? -1
                : bytes.Length == 1 ? bytes[0]
                : bytes.Length < 4 ? BitConverter.ToUInt16(bytes, 0)
                : (int)BitConverter.ToUInt32(bytes, 0);

            values.IdentCode = Number(await Read(ParameterId.PRM_3633_DeviceIdentcode));
            values.DataDefinitionVersion = Text(await Read(ParameterId.PRM_2761_DataDefinitionVersion));
            values.FirmwareVersion = Text(await Read(ParameterId.PRM_1759_FirmwareVersion));
            values.SerialNumber = Text(await Read(ParameterId.PRM_1762_SerialNumber));
            values.OrderNumer = Text(await Read(ParameterId.PRM_1760_OrderNumber));
            values.DeviceTag = Text(await Read(ParameterId.PRM_1165_DeviceTag));
            if (service.IsFieldbusConnection)
            {
                values.ProfibusIdentNumber = Math.Max(0, Number(await Read(ParameterId.PRM_3006_ProfibusIdentNumber)));
            }
            values.FailedReadingList = string.Join(",", failed);

            service.CurrentDeviceValues?.CopyFrom(values);
            response.DeviceValues = values;
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// The value as bytes of the data object's type, the object kept on the protocol. When the
        /// object is not defined or the value does not convert, the error is set on the protocol.
        /// </summary>
        internal static byte[] ConvertValue(RenlanixService service, RenlanixProtocol protocol, string identifier, string value)
        {
            var dataObject = FindDataObject(service, identifier);
            protocol.DataObject = dataObject;
            if (dataObject == null)
            {
                protocol.SetError(ServiceError.InvalidDataObject, $"DataObject not defined: {identifier}");
                return null;
            }

            try
            {
                var converter = DataTypeExtensionsRepository.GetExtension((ProtocolDataType)dataObject.DataType);
                if (converter == null)
                {
                    throw new NotSupportedException($"No converter for data type {dataObject.DataType}");
                }
                return converter.ConvertToByteArray(value);
            }
            catch (Exception ex)
            {
                protocol.SetError(ServiceError.OperationNotAllowed, $"<{identifier}>: {ex.Message}");
                return null;
            }
        }

        private static DataObjectRenlanix FindDataObject(RenlanixService service, string identifier)
        {
            var definition = service.DataDefinitionService;
            return definition != null && definition.IsLoaded ? definition.DataObjectRepositoryRenlanix.GetRenlanix(identifier) : null;
        }

        /// <summary>
        /// Request data of a data-object service: a data-object message (new protocol), else the
        /// object number low byte first followed by the value bytes.
        /// </summary>
        private static byte[] CreateRequest(RenlanixProtocol protocol, uint id, byte[] valueBytes = null)
        {
            if (protocol.IsProtobufUsed)
            {
                return RenlanixProtocol.CreateMessageForDataObject(id, valueBytes).ToByteArray();
            }

            var data = new List<byte> { (byte)(id & 0xff), (byte)((id >> 8) & 0xff) };
            if (valueBytes != null)
            {
                data.AddRange(valueBytes);
            }
            return data.ToArray();
        }

        /// <summary>
        /// The value bytes of a read reply: the data-object message's value (new protocol), else the
        /// bytes from the value position of the service up to the checksum.
        /// </summary>
        internal static byte[] GetValueBytes(RenlanixProtocol protocol)
        {
            if (protocol.IsProtobufUsed)
            {
                return protocol.GetProtobufDoMessage()?.Value?.ToByteArray();
            }

            var rsp = protocol.ResponseData;
            var index = protocol.ServiceIdContext?.Values?.FirstOrDefault().Index ?? 0;
            if (rsp == null || index <= 0 || rsp.Length < index + 2)
            {
                return null;
            }

            return rsp.Skip(index).Take(rsp.Length - index - 2).ToArray();
        }
    }
}
