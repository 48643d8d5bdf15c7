using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.Device;
using System;

namespace Alrinia.FX.App.Common.CS2.Core.Doc
{
    /// <summary>
    /// Synchronous request calls return the response protocol; unrequested telegrams come through
    /// UnRequestedServiceProtocolReceived.
    /// </summary>
    public interface DocIoService
    {
        event EventHandler<IoInterfaceEventArgs> ServiceProtocolFinished;

        event EventHandler<IoInterfaceEventArgs> UnRequestedServiceProtocolReceived;

        string GetDataDefinition();

        void LoadDataDefinition(string version);

        void Write(ServiceProtocol protocol);

        ServiceProtocol Write(byte[] protocolData);

        ServiceProtocol Write(byte[] header, byte[] applData);

        // Func 0E.11
        ServiceProtocol ReadDataObject(DataObjectType objType, int id);

        // Func 0E.21
        ServiceProtocol WriteDataObject(DataObjectType objType, int id, string value);

        // Func 0E.31
        ServiceProtocol ReadDataObjectHeader(DataObjectType objType);

        // Func 0E.15, attention: this function always returns irrespectively of useId EVT_INVALID_USER_ID !!!
        ServiceProtocol WriteGlobalSimulation(DataObjectType objType, bool switchOn);

        // Func 0E.24, attention: this function always returns irrespectively of useId EVT_INVALID_USER_ID !!!
        ServiceProtocol WriteLocalSimulation(DataObjectType objType, int id, string value = null);

        // Func 0E.17, attention: this function always returns irrespectively of useId EVT_INVALID_USER_ID !!!
        ServiceProtocol WriteMonitoring(DataObjectType objType, int id, bool enable = false);

        ServiceProtocol ReadUserLevel();

        ServiceProtocol WriteUserLevel(byte userLevel, string password);
    }
}
