/*
 * IDevice is the contract for one device found on an adapter. It exposes the device's identity
 * codes, its address, its owning fieldbus and adapter, and its description and values. Most
 * operations are asynchronous and return a Result: changing the cyclic state, reading values,
 * writing service telegrams, reading and writing data objects or acyclic data, and flashing LEDs.
 * ChangeCyclicState is the only synchronous operation. Changes are reported through
 * CyclicStateChangedEvent, DiscoveredChangedEvent and MessageReceivedEvent.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public interface IDevice
    {
        #region Properties

        int Id { get; }
        int IdentCode { get; }
        DeviceType DeviceType { get; }
        int VendorIdentCode { get; }
        int FieldbusIdentCode { get; set; }
        string Address { get; }
        string Name { get; }
        IFieldbus Fieldbus { get; }
        IAdapter Adapter { get; }
        DeviceValues DeviceValues { get; }
        DeviceDescription.DeviceDescription DeviceDescription { get; }
        string VariantDescription { get; set; }
        CyclicState CyclicState { get; }

        bool IsIdentified { get; }
        bool IsDescribed { get; }
        bool IsCyclicStateChanging { get; }
        bool IsConnected { get;}
        bool IsDiscovered { get; }
        bool IsNewDiscovered { get; }

        bool AddressDoesNotMatch { get; }

        #endregion
        #region Methods

        Task<Result> ChangeCyclicStateAsync(CyclicState newState);

        Task<Result> ReadDeviceValuesAsync();

        Task<Result> WriteServiceTelegramAsync(byte []requestData, int msTimeout = -1);

        Task<Result> ReadDataObjectAsync(string identifier);

        Task<Result> WriteDataObjectAsync(string identifier, string value);

        /// <summary>
        /// Overload of the call above that writes raw bytes to the data object instead of a string
        /// value.
        /// </summary>
        Task<Result> WriteDataObjectAsync(string identifier, byte[] data);

        Task<Result> ReadAcyclicDataAsync(string header, string data);

        Task<Result> WriteAcyclicDataAsync(string header, string data);

        Task<Result> FlashLedsAsync();

        void Dispose();

        #endregion
        #region synchronous Methods

        Result ChangeCyclicState(CyclicState newState);

        #endregion
        #region Events

        event EventHandler CyclicStateChangedEvent;
        event EventHandler DiscoveredChangedEvent;
        event EventHandler<FieldbusMessageEventArgs> MessageReceivedEvent;

        #endregion
    }
}
