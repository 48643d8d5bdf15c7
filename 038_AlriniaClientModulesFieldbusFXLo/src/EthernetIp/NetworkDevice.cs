/*
 * Represents one remote EtherNet/IP device. It stores identity data about the device, such as
 * address, port, type and product codes, revision, serial number and state. Acyclic attribute
 * reads and writes go to its Explicit channel, and cyclic open, close and I/O data go to its
 * Implicit channel. Both channels are created in the constructor with this device as owner, and
 * the cyclic length and rate properties read the chosen profile of the Implicit channel. Discovery
 * changes and added errors are reported through the Parent of the assigned adapter, which
 * therefore has to be set before either happens.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;
using System.IO;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    public class NetworkDevice : IDeviceApi
    {
        #region Eigenschaften
        /// <inheritdoc />
        public IAdapterApi NetworkAdapter { get; set; }
        /// <inheritdoc />
        public int OutputLengthMax => Implicit?.Profile.Originator.Length ?? 0;
        /// <inheritdoc />
        public int InputLengthMax => Implicit?.Profile.Target.Length ?? 0;
        /// <inheritdoc />
        public int OutputRate => (int)(Implicit?.Profile.Originator.PacketRate / 1000 ?? 0);
        /// <inheritdoc />
        public int InputRate => (int)(Implicit?.Profile.Target.PacketRate / 1000 ?? 0);
        /// <inheritdoc />
        public string IpAddress { get; set; }
        /// <inheritdoc />
        public ushort Port { get; set; }
        /// <inheritdoc />
        public ushort TypeCode { get; set; }
        /// <inheritdoc />
        public byte[] Revision { get; set; } = new byte[2];
        /// <inheritdoc />
        public ushort Status { get; set; }
        /// <inheritdoc />
        public uint SerialNumber { get; set; }
        /// <inheritdoc />
        public string ProductName { get; set; }
        /// <inheritdoc />
        public byte State { get; set; }
        /// <summary>
        /// Backing field for IsDiscovered; writing it directly skips the Discovered event that the
        /// property setter raises.
        /// </summary>
        private bool _isDiscovered;
        /// <inheritdoc />
        public bool IsDiscovered
        {
            get => _isDiscovered;
            set
            {
                _isDiscovered = value;
                // Every assignment raises Discovered, even when the value stays the same, so
                // NetworkAdapter must already hold a NetworkAdapter instance or the cast in
                // InvokeChangeEvent throws.
                InvokeChangeEvent(DeviceStateChanged.Discovered);
            }
        }
        /// <summary>
        /// A plain flag: unlike IsDiscovered, setting it raises no event.
        /// </summary>
        internal bool IsPreDiscovered;
        /// <inheritdoc />
        public bool HasError => Error != null;
        /// <inheritdoc />
        public string ErrorMessage => Error?.ToString() ?? string.Empty;
        /// <inheritdoc />
        public Error Error { get; set; } = new Error();
        /// <inheritdoc />
        public object DeviceObject { get; set; }
        /// <inheritdoc />
        public bool IsAcyclicOpen => Explicit?.IsOpen ?? false;
        /// <inheritdoc />
        public bool AcyclicOpen() => Explicit?.Open() ?? false;
        /// <inheritdoc />
        public bool AcyclicClose() => Explicit?.Close() ?? false;
        /// <inheritdoc />
        public byte[] GetAttributeAll(int classId, int instanceId) => Explicit.GetAttributeAll(classId, instanceId);
        /// <inheritdoc />
        public byte[] GetAttributeSingle(int classId, int instanceId, int attributeId) => Explicit.GetAttributeSingle(classId, instanceId, attributeId);
        /// <inheritdoc />
        public byte[] SetAttributeSingle(int classId, int instanceId, int attributeId, byte[] value) => Explicit.SetAttributeSingle(classId, instanceId, attributeId, value);
        /// <inheritdoc />
        public bool IsCyclicOpen => Implicit?.IsOpen ?? false;
        /// <inheritdoc />
        public async Task<bool> CyclicOpenAsync() => await Implicit.OpenAsync();
        /// <inheritdoc />
        public async Task<bool> CyclicCloseAsync() => await Implicit.CloseAsync();
        /// <inheritdoc />
        public byte[] GetCyclicInputData(out int inputCounter) => Implicit.GetInputData(out inputCounter);
        /// <inheritdoc />
        public void SetCyclicOutputData(byte[] data, out int outputCounter) => Implicit.SetOutputData(data, out outputCounter);
        private ushort _deviceType;
        public ushort DeviceType
        {
            get => _deviceType;
            set
            {
                _deviceType = value;
                // Lets the cyclic channel pick a profile that fits the new type; when Implicit is
                // null only the value is stored.
                Implicit?.ChooseSuitableProfile();
            }
        }
        public ushort ProductCode { get; set; }
        public ushort ItemLength { get; set; }
        public ushort EncapsulationProtocolVersion { get; set; }
        public ushort VendorId { get; set; }
        public bool HasInternalGateway => DeviceType == 12;
        public EipImplicit Implicit { get; set; }
        public EipExplicit Explicit { get; set; }
        #endregion
        #region Konstruktor
        /// <summary>
        /// 0xAF12 is 44818, the registered EtherNet/IP port; a given profile is handed on to the
        /// implicit channel.
        /// </summary>
        public NetworkDevice(string ipAddress, EipProfile profile = null) => Init(ipAddress, 0xAF12, profile);
        private void Init(string ipAddress, ushort port = 0xAF12, EipProfile profile = null)
        {
            // IpAddress and Port are assigned before the channel objects are created, and both
            // channels get this device as their owner.
            IpAddress = ipAddress;
            Port = port;
            Explicit = new EipExplicit(this);
            Implicit = new EipImplicit(this, profile);
        }
        #endregion Konstruktor
        #region Methoden
        /// <inheritdoc />
        public void ClearError()
        {
            // With Error null, HasError is false and ErrorMessage is empty.
            Error = null;
        }
        /// <inheritdoc />
        public void Dispose()
        {
            // Both channels are disposed before the error is cleared, so the device reports no
            // error afterward.
            Explicit.Dispose();
            Implicit.Dispose();
            ClearError();
            Helper.DebugLine("Device " + IpAddress + " disposed");
        }
        /// <summary>
        /// The cast requires NetworkAdapter to be the concrete NetworkAdapter type, so this throws
        /// while no such adapter is assigned.
        /// </summary>
        internal void InvokeChangeEvent(DeviceStateChanged stateChanged) => ((NetworkAdapter)NetworkAdapter).Parent.InvokeDeviceStateChangedEvent(this, stateChanged);
        /// <summary>
        /// SourceName is the last segment of the type name. For example, GetExtension on
        /// "Alrinia...EthernetIp.NetworkDevice" yields ".NetworkDevice", which the Trim turns into
        /// "NetworkDevice".
        /// </summary>
        internal void AddError(ErrorId id, string message = "", [CallerMemberName] string callerMethod = "")
        {
            // Error.Add gets the current error and the new one, and its result replaces Error; the
            // event then carries that result, not only the new entry. CallerMemberName fills
            // callerMethod with the calling member's name when the caller leaves it out.
            var error = Error;
            Error = Error.Add(error, new Error(id, message)
            {
                SourceName = Path.GetExtension(GetType().ToString()).Trim('.'),
                MethodName = callerMethod
            });
            
            ((NetworkAdapter)NetworkAdapter).Parent.InvokeErrorEvent(Error);
        }
        #endregion
    }
}
