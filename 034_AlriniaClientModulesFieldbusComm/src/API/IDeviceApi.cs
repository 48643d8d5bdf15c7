/*
 * Describes one device reachable through a network interface. It covers identity values, I/O size
 * and rate limits, and connection and error state. It also declares attribute reads and writes by
 * class, instance and attribute number, plus cyclic I/O exchange with counters.
 */
using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API
{
    public interface IDeviceApi
    {
        IAdapterApi NetworkAdapter { get; }

        int OutputLengthMax { get; }
        int InputLengthMax { get; }
        int OutputRate { get; }
        int InputRate { get; }

        string IpAddress { get; }
        ushort Port { get; }
        ushort TypeCode { get; }
        ushort DeviceType { get; }
        ushort Status { get; set; }
        uint SerialNumber { get; }
        string ProductName { get; }
        byte State { get; }
        /// <summary>
        /// The shown adapter stores its EthernetIpDevice wrapper here, so the state-change handler
        /// in EthernetIp can map a driver event back to that wrapper.
        /// </summary>
        Object DeviceObject { get; set; }

        bool HasInternalGateway { get; }
        bool IsDiscovered { get; }
        bool IsAcyclicOpen { get; }
        bool IsCyclicOpen { get; }
        bool HasError { get; }
        string ErrorMessage { get; }
        Error Error { get; }

        void ClearError();

        bool AcyclicOpen();
        bool AcyclicClose();

        byte[] GetAttributeAll(int classId, int instanceId);
        byte[] GetAttributeSingle(int classId, int instanceId, int attributeId);
        byte[] SetAttributeSingle(int classId, int instanceId, int attributeId, byte[] value);

        System.Threading.Tasks.Task<bool> CyclicOpenAsync();
        System.Threading.Tasks.Task<bool> CyclicCloseAsync();
        /// <summary>
        /// The shown cyclic loop calls this and then SetCyclicOutputData once per pass while
        /// IsCyclicOpen stays true, and logs both counters.
        /// </summary>
        byte[] GetCyclicInputData(out int inputCounter);
        void SetCyclicOutputData(byte[] data, out int outputCounter);
    }
}
