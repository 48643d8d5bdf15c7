// The code is defining an interface for establishing a connection with a device. This interface specifies the methods and properties that any class implementing the interface must have. The purpose of this interface is to provide a standardized way of connecting to devices, making it easier to manage and maintain code across different devices. 
using System;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection
{
    /// <summary>
    /// Defines a connection to a device.
    /// </summary>
    public interface IDeviceConnection : IDisposable
    {
        /// <summary>
        /// Reads a stream of data coming in from the device.
        /// </summary>
        Stream InputStream { get; }
        
        /// <summary>
        /// Writes a stream of data that is send to the device.
        /// </summary>
        Stream OutputStream { get; }

        /// <summary>
        /// Information about the connection (e.g. ip-adress, port, interface(e.g. modbustcp, profinet) etc.).
        /// </summary>
        DeviceConnectionInfo DeviceConnectionInfo { get; }

        /// <summary>
        /// Stream of value indicating whether this connection is successfully connected to the device.
        /// </summary>
        IObservable<bool> IsConnectedStream { get; }

        /// <summary>
        /// Value indicating whether this connection is successfully connected to the device.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        void Close();
    }
}
