/*
 * Wraps a failed GATT service provider creation result in an exception whose message carries the
 * result's Error value, and keeps the whole result available to the caller.
 */
using System;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi
{
    public class CreateServiceException : Exception
    {
        public GattServiceProviderResult CreateServiceExceptionResult { get; }

        public CreateServiceException(GattServiceProviderResult createServiceExceptionResult) : base(string.Format($"Error occured while creating the provider, Error Code:{createServiceExceptionResult.Error}"))
        {
            CreateServiceExceptionResult = createServiceExceptionResult;
        }
    }
}
