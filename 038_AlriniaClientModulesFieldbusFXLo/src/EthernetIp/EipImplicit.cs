using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Implementierung der Implicit Messages Kommunikation für das Ethernet/IP
    /// </summary>
    public class EipImplicit
    {
        /// <summary>
        /// Both connection IDs are first proposed at random and then replaced by the values in the
        /// Forward_Open reply. The sender uses the originator ID and the receiver uses the target
        /// ID.
        /// </summary>
        UInt32 _originatorConnectionId;
        UInt32 _targetConnectionId;
        UInt32 _multicastAddress;
        /// <summary>
        /// Kept after Forward_Open because Forward_Close must repeat the same serial number.
        /// </summary>
        private UInt16 _connectionSerialNumber;

        private Int32 _inputCounter;

        UdpReceiver _udpListener;
        UdpSender _udpSender;

        private bool _isOpen;
        /// <summary>
        /// Gibt an, ob die Verbindung aufgebaut ist, d.h. ob der Ethernet/IP Zugriff möglich ist.
        /// </summary>
        public bool IsOpen
        {
            get { return _isOpen; }
            // Every assignment raises FieldbusStateChanged, even if the value does not change, so
            // Parent must be set before IsOpen is written.
            private set
            {
                _isOpen = value;
                Parent.InvokeChangeEvent(DeviceStateChanged.Cyclic);
            }
        }

        /// <summary>
        /// Zählerstand für die empfangenen Daten über Implicit Messages.
        /// </summary>
        public Int32 InputCounter { get; private set; }

        /// <summary>
        /// Zählerstand für die gesendeten Daten über Implicit Messages.
        /// </summary>
        public Int32 OutputCounter { get; private set; }

        /// <summary>
        /// Zugehöriges Netzwerkgerät.
        /// </summary>
        public NetworkDevice Parent { get; set; }

        /// <summary>
        /// IP-Adresse des Netzwerkgerätes.
        /// </summary>
        internal String IpAddress { get { return Parent.IpAddress; } }

        /// <summary>
        /// Verbindungsprofil für die Implicit Messages Verbindung.
        /// </summary>
        public EipProfile Profile { get; set; }

        /// <summary>
        /// TCP-Port für das Ethernet/IP.
        /// </summary>
        internal UInt16 Port = 44818;

        /// <summary>
        /// Die Zeit in Millisekunden, nach deren Ablauf ein abgebrochener
        /// UDP-Verbindungsversuch erkannt wird.
        /// </summary>
        public Int32 DetectUnconnectTimeout { get; set; } = 1500;      // mSec

        // TCP-Connection für den Aufbau der Implicit Messages Verbindung
        public Tcp Tcp { get; set; }
        /// <summary>
        /// Open treats only a value above 0 as a registered session.
        /// </summary>
        public UInt32 SessionHandle { get; set; }

        /// <summary>
        /// Guards _isClosing and IsOpen together, so a close cannot start twice.
        /// </summary>
        private Object _closeLock = new Object();

        public EipImplicit(NetworkDevice parent, EipProfile profile)
        {
            Parent = parent;
            Profile = profile;
        }

        /// <summary>
        /// Schließen der Verbindung und Freigeben der Ressourcen.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        
        /// <summary>
        /// Schließen der Verbindung und Freigeben der Ressourcen asynchron.
        /// </summary>
        public async Task DisposeAsync()
        {
            await CloseAsync();
        }


        /// <summary>
        /// Öffnet die Implicit Messages Verbindung.
        /// </summary>
        /// <returns>True - Verbindung wurde aufgebaut</returns>
        public bool Open()
        {
            // Blocks the caller until OpenAsync finishes; GetResult rethrows the original
            // exception, not an AggregateException.
            return OpenAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Schließt die Implicit Messages Verbindung.
        /// </summary>
        public bool Close()
		{
			return CloseAsync().GetAwaiter().GetResult();
		}

		/// <summary>
		/// Öffnet die Implicit Messages Verbindung asynchron.
		/// </summary>
		/// <returns>True - Verbindung wurde aufgebaut</returns>
		public async Task<bool> OpenAsync()
        {
            // A second Open while connected does nothing and reports success.
            if (IsOpen)
            {
                return true;
            }

            // Only a missing profile is replaced by ChooseSuitableProfile; a profile given to the
            // constructor is kept.
            if (Profile == null)
            {
                ChooseSuitableProfile();
            }

            Helper.DebugLine($"Start implicit session for device '{Parent.IpAddress}' with profile '{Profile.Target.Name}', " +
                $"OUT = {Profile.Originator.Length}, IN = {Profile.Target.Length}");

            // A new TCP connection is made for each open; CloseAsync closes it and sets it to
            // null.
            Tcp = new Tcp(IpAddress, Port);

            SessionHandle = EthernetIp.RegisterSession(Parent, Tcp);
            if ((SessionHandle > 0) && ForwardOpen())        // eine Session für die Anmeldung muss angelegt werden vor dem ForwardOpen
            {
                IsOpen = true;
                // Cleared here as well, so a close that ran during the open cannot block the next
                // close.
                _isClosing = false;
                return true;
            }
            else
            {
                Parent.AddError(ErrorId.EipOpenImplicitError, "");

                await CloseAsync();       // muss am Fehlerende der Open-Funktion ausgeführt werden

                try
                {
                    if (SessionHandle > 0)
                    {
                        SessionHandle = EthernetIp.UnRegisterSession(Parent, Tcp, SessionHandle);
                    }
                }
                finally
                {
                    Tcp?.Close(false);
                    Tcp = null;
                }

                return false;
            }
        }
        private bool _isClosing;

        /// <summary>
        /// Schließt dieImplicit Messages Verbindung asynchron.
        /// </summary>
        public async Task<bool> CloseAsync()
        {
            // The check and the set happen under one lock, so only the first caller runs the
            // teardown. Later callers get true at once, even before that teardown has finished.
            lock (_closeLock)
            {
                if (!IsOpen || _isClosing)
                {
                    return true;
                }
                _isClosing = true;
            }

            // The finally block always closes TCP and resets the flags, even if ForwardClose or
            // UnRegisterSession throws.
            await Task.Run(() => {
                try
                {
                    ForwardClose();
                    // The session is only unregistered after Forward_Close has been sent on it.
                    SessionHandle = EthernetIp.UnRegisterSession(Parent, Tcp, SessionHandle);
                }
                finally
                {
                    Tcp?.Close(false);
                    Tcp = null;
                    lock (_closeLock)
                    {
                        _isClosing = false;
                        IsOpen = false;
                    }
                }
            });
            return true;
        }

        /// <summary>
        /// Wählt passende Profile für die Implicit Messages Verbindung passend zum Gerätetyp aus.
        /// </summary>
        public void ChooseSuitableProfile()
        {
            // Any device type not listed here gets the standard profile.
            switch (Parent.DeviceType)
            {
                case 12:                        // Gateway GW7472
                    Profile = EipProfile.Gw7472();
                    break;
                case 43:                        // Thyquant Typ C2
                    Profile = EipProfile.AC2();
                    break;
                default:                        // Standard
                    Profile = EipProfile.Standard();
                    break;
            }
        }

        /// <summary>
        /// Gibt die zuletzt im Eingangspuffer empfangenenen Daten über die 
        /// implizieten Meldungen zurück.
        /// </summary>
        /// <param name="inputCounter">Anzahl der bisher empfangenen Daten.</param>
        /// <returns>Nutzdaten-Bytearray.</returns>
        public byte[] GetInputData(out Int32 inputCounter)
        {
            // Works only after a successful Open, because _udpListener is first created in
            // StartReceive.
            return _udpListener.GetPayloadBytes(out inputCounter);
        }

        /// <summary>
        /// Sendet ein Implicit Messages Telegramm an das Netzwerkgerät.
        /// </summary>
        /// <param name="data">In der Methode gesetzte Nutzdaten</param>
        /// <param name="outputCounter">Anzahl der bisher versendeter Daten</param>
        public void SetOutputData(byte[] data, out Int32 outputCounter)
        {
            // Works only after a successful Open, because _udpSender is first created in
            // StartSend.
            _udpSender.SetPayloadData(data, out outputCounter);
        }

        /// <summary>
        /// Legt die Kommunikationskanäle für die implizieten Meldungen an, d.h. stellt die Verbindung 
        /// mit dem Kommunikationspartner über TCP gemäß EtherNet/IP-CIP her.
        /// </summary>
        private bool ForwardOpen()
        {
            return ForwardOpen(false);
        }

        /// <summary>
        /// Legt die Kommunikationskanäle für die implizieten Meldungen an, d.h. stellt die Verbindung 
        /// mit dem Kommunikationspartner über TCP gemäß EtherNet/IP-CIP her.
        /// </summary>
        /// <param name="largeForwardOpen">Art des zu verwendenden Forward_Open-Telegramms</param>
        private bool ForwardOpen(bool largeForwardOpen)
        {
            bool ok;

            // The base of 2 is added to the connection sizes sent to the device. Header32Bit gives
            // 6 and Heartbeat gives 0; the receiver instead uses a base of 0.
            UInt16 offsetOt = GetHeaderOffset(Profile.Originator.RealTimeFormat, 2);
            UInt16 offsetTo = GetHeaderOffset(Profile.Target.RealTimeFormat, 2);

            // Personal data length ist mindestens 5 bytes
            // dazu gibt es je Richtung 2 bytes Guard time, falls es keine NULL_CONNECTION ist
            int personalDataLength =
                5                                                           // in O->T and T-->O      6 bytes: 5 total bytes for 1 connection point in each direction and local/remote mode
                + (Profile.Originator.ConnectionType == ConnectionType.NullConnection ? 0 : 2)      // in T-->O there can be guard-time: 2 bytes guard time low/high for multicast, but not NULL_CONNECTION
                + (Profile.Target.ConnectionType == ConnectionType.NullConnection ? 0 : 2);         // in O-->T there can be guard-time: 2 bytes guard time low/high for multicast, but not NULL_CONNECTION

            // The six zero bytes come before the common packet format. Length is set at the end,
            // once the packet size is known.
            Encapsulation encRegisterSession = new Encapsulation()
            {
                SessionHandle = SessionHandle,
                Command = Encapsulation.CommandsEnum.SendRrData,
                Payload = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }
            };

            // Example: with neither direction a NullConnection, personalDataLength = 5 + 2 + 2 =
            // 9, so DataLength is 50, or 54 for the large form.
            Encapsulation.CommonPacketFormat cdp = new Encapsulation.CommonPacketFormat()
            {
                ItemCount = 0x02,
                AddressItem = 0x0000,
                AddressLength = 0x0000,
                DataItem = 0x00B2,
                DataLength = (UInt16)(personalDataLength + (largeForwardOpen ? 45 : 41)),
            };
            // The flag selects the service byte. The large form is 4 bytes longer because each
            // direction's connection parameters take 4 bytes instead of 2.
            cdp.Data.Add((byte)(largeForwardOpen ? 0x5B : 0x54));
            cdp.Data.Add(0x02);
            cdp.Data.Add(0x20);
            cdp.Data.Add(0x06);
            cdp.Data.Add(0x24);
            cdp.Data.Add(0x01);
            cdp.Data.Add(0x03);
            cdp.Data.Add(0xFA);

            // The originator ID is in 0 to 0x0FFFFFFE and the target ID is in 1 to 0x0FFFFFFF.
            // Both are written little-endian.
            _originatorConnectionId = Convert.ToUInt32(new Random().Next(0x0FFFFFFF));
            _targetConnectionId = Convert.ToUInt32(new Random().Next(0x0FFFFFFF) + 1);

            cdp.Data.Add((byte)_originatorConnectionId);
            cdp.Data.Add((byte)(_originatorConnectionId >> 8));
            cdp.Data.Add((byte)(_originatorConnectionId >> 16));
            cdp.Data.Add((byte)(_originatorConnectionId >> 24));

            cdp.Data.Add((byte)_targetConnectionId);
            cdp.Data.Add((byte)(_targetConnectionId >> 8));
            cdp.Data.Add((byte)(_targetConnectionId >> 16));
            cdp.Data.Add((byte)(_targetConnectionId >> 24));

            _connectionSerialNumber = Convert.ToUInt16(new Random().Next(0xFFFF) + 2);

            cdp.Data.Add((byte)_connectionSerialNumber);
            cdp.Data.Add((byte)(_connectionSerialNumber >> 8));
            cdp.Data.Add(0xFF);
            cdp.Data.Add(0x00);
            cdp.Data.Add(0xFF);
            cdp.Data.Add(0xFF);
            cdp.Data.Add(0xFF);
            cdp.Data.Add(0xFF);
            cdp.Data.Add(0x03);
            cdp.Data.Add(0x00);
            cdp.Data.Add(0x00);
            cdp.Data.Add(0x00);

            // The packet rate is written as a 32-bit little-endian value, first for originator to
            // target.
            cdp.Data.Add((byte)Profile.Originator.PacketRate);
            cdp.Data.Add((byte)(Profile.Originator.PacketRate >> 8));
            cdp.Data.Add((byte)(Profile.Originator.PacketRate >> 16));
            cdp.Data.Add((byte)(Profile.Originator.PacketRate >> 24));
            bool isOwnerRedundant = Profile.Originator.IsOwnerRedundant;
            byte connectionType = (byte)Profile.Originator.ConnectionType;
            byte priority = (byte)Profile.Originator.Priority;
            bool hasVariableLength = Profile.Originator.HasVariableLength;
            UInt16 length = (UInt16)(Profile.Originator.Length + offsetOt);
            // Bit 9 takes HasVariableLength, and the size keeps only 9 bits. Example: size 38 (32
            // + offset 6), bit 9 = 0, priority 1, connection type 2 gives 38 | 0x400 | 0x4000 =
            // 0x4426.
            UInt32 connectionParameters = (UInt16)(length & 0x1FF) | (UInt32)Convert.ToUInt16(hasVariableLength) << 9 | ((UInt32)priority & 0x03) << 10 | ((UInt32)connectionType & 0x03) << 13 | (UInt32)Convert.ToUInt16(isOwnerRedundant) << 15;
            if (largeForwardOpen)
            {
                // The large form keeps the full 16-bit size and moves the flag bits up by 16.
                connectionParameters = (UInt32)(length & 0xFFFF) | Convert.ToUInt32(hasVariableLength) << 25 | ((UInt32)priority & 0x03) << 26 | ((UInt32)connectionType & 0x03) << 29 | Convert.ToUInt32(isOwnerRedundant) << 31;
            }
            cdp.Data.Add((byte)connectionParameters);
            cdp.Data.Add((byte)(connectionParameters >> 8));
            if (largeForwardOpen)
            {
                cdp.Data.Add((byte)(connectionParameters >> 16));
                cdp.Data.Add((byte)(connectionParameters >> 24));
            }

            cdp.Data.Add((byte)Profile.Target.PacketRate);
            cdp.Data.Add((byte)(Profile.Target.PacketRate >> 8));
            cdp.Data.Add((byte)(Profile.Target.PacketRate >> 16));
            cdp.Data.Add((byte)(Profile.Target.PacketRate >> 24));
            isOwnerRedundant = Profile.Target.IsOwnerRedundant;
            connectionType = (byte)Profile.Target.ConnectionType;
            priority = (byte)Profile.Target.Priority;
            hasVariableLength = Profile.Target.HasVariableLength;
            length = (UInt16)(Profile.Target.Length + offsetTo);
            // Same packing as for the originator, applied to the target direction.
            connectionParameters = (ushort)((ushort)(length & 0x1FF) | Convert.ToUInt16(hasVariableLength) << 9 | ((uint)priority & 0x03) << 10 | ((uint)connectionType & 0x03) << 13 | Convert.ToUInt16(isOwnerRedundant) << 15);
            if (largeForwardOpen)
            {
                connectionParameters = (UInt32)(length & 0xFFFF) | Convert.ToUInt32(hasVariableLength) << 25 | ((UInt32)priority & 0x03) << 26 | ((UInt32)connectionType & 0x03) << 29 | Convert.ToUInt32(isOwnerRedundant) << 31;

            }

            cdp.Data.Add((byte)connectionParameters);
            cdp.Data.Add((byte)(connectionParameters >> 8));
            if (largeForwardOpen)
            {
                cdp.Data.Add((byte)(connectionParameters >> 16));
                cdp.Data.Add((byte)(connectionParameters >> 24));
            }

            // Connection Path
            cdp.Data.Add(0x01);
            // The path size counts 16-bit words. A full path has 2 + 1 + 1 = 4 words: class,
            // configuration instance and two connection points.
            cdp.Data.Add((byte)(2 +     // we have 1 or 2 points in O--T and T-->O
                                        // where each connection point uses 2 bytes     
                (Profile.Originator.ConnectionType != ConnectionType.NullConnection ? 1 : 0) +
                (Profile.Target.ConnectionType != ConnectionType.NullConnection ? 1 : 0)));
            cdp.Data.Add(0x20);
            cdp.Data.Add(Profile.AssemblyObjectClass);             // fixed
            cdp.Data.Add(0x24);
            cdp.Data.Add(Profile.ConfigurationAssemblyInstanceId); // application dependent 3 in standard
            // A NullConnection direction adds no connection point, which matches the path size
            // above.
            if (Profile.Originator.ConnectionType != ConnectionType.NullConnection)
            {
                cdp.Data.Add(0x2C);
                cdp.Data.Add(Profile.Originator.InstanceId);       // application dependent 115 in standard
            }
            if (Profile.Target.ConnectionType != ConnectionType.NullConnection)
            {
                cdp.Data.Add(0x2C);
                cdp.Data.Add(Profile.Target.InstanceId);           // application dependent 116 in standard
            }

            // Family 2 is AF_INET. The address stays 0 unless the originator direction is
            // multicast.
            cdp.SocketaddrInfoOT = new Encapsulation.SocketAddress();
            cdp.SocketaddrInfoOT.SinPort = Profile.Originator.UdpPort;
            cdp.SocketaddrInfoOT.SinFamily = 2;
            cdp.SocketaddrInfoOT.SinAddress = 0;
            if (Profile.Originator.ConnectionType == ConnectionType.Multicast)
            {
                var mCast = Net.GetMulticastAddress(BitConverter.ToUInt32(System.Net.IPAddress.Parse(Parent.IpAddress).GetAddressBytes(), 0));        // manufacturer defined multicast address
                cdp.SocketaddrInfoOT.SinAddress = mCast;
                _multicastAddress = cdp.SocketaddrInfoOT.SinAddress;
            }

            // The extra 6 covers the six payload bytes that come before the common packet format.
            encRegisterSession.Length = (UInt16)(cdp.Protocol.Length + 6);

            var bEncRegister = encRegisterSession.Protocol;
            var dataInt = bEncRegister.Length;

            var bCdp = cdp.Protocol;
            var cdpInt = bCdp.Length;

            var fieldData = new byte[dataInt + cdpInt];
            Buffer.BlockCopy(bEncRegister, 0, fieldData, 0, dataInt);
            Buffer.BlockCopy(bCdp, 0, fieldData, dataInt, cdpInt);

            // A failed exchange ends Open with an error, before any UDP channel is started.
            ok = EthernetIp.TcpReadAndWrite(Parent, Tcp, fieldData, out byte[] recvBuff, 500 + 64, out int recvBytes);
            if (!ok)
            {
                Parent.AddError(ErrorId.EipForwardOpenError, "");
                return false;
            }

            // Read Forward_Open Reply, die Prüfung des GeneralStatus im Reply erfolgt bereits auf der Communication-Basisklasse

            int available = recvBuff == null ? 0 : Math.Min(recvBytes, recvBuff.Length);
            // The reply must reach at least byte 51, because both connection IDs are read from
            // bytes 44 to 51.
            if (available < 52)
            {
                Parent.AddError(ErrorId.EipForwardOpenError, "");
                return false;
            }

            // Both 16-bit fields are read little-endian. The offset places the socket address
            // items, which start at 40 + offset.
            int additionalStatusSize = recvBuff[30] + (recvBuff[31] << 8);
            int connRecvIdOffset = recvBuff[38] + (recvBuff[39] << 8);
            _originatorConnectionId = (UInt32)(recvBuff[44] + (recvBuff[45] << 8) + (recvBuff[46] << 16) + (recvBuff[47] << 24));
            _targetConnectionId = (UInt32)(recvBuff[48] + (recvBuff[49] << 8) + (recvBuff[50] << 16) + (recvBuff[51] << 24));


            int count = 0;
            // The loop runs additionalStatusSize - 2 times. For example, a value of 4 checks two
            // 20-byte items.
            while (additionalStatusSize > 2)
            {
                // Stops before reading an item whose first 12 bytes are not all in the reply.
                if (40 + connRecvIdOffset + 20 * count + 12 > available)
                {
                    break;
                }
                if (recvBuff[40 + connRecvIdOffset + 20 * count] + (recvBuff[40 + connRecvIdOffset + 1 + 20 * count] << 8) == 0x8001)     // The value 8001 hex represents a “socket address” OriginatorToTarget message
                {    // device offers O-->T and T-- >O connection point
                    var other = new Encapsulation.SocketAddress();
                    other.SinAddress = (UInt32)(recvBuff[40 + connRecvIdOffset + 8 + 20 * count] + (recvBuff[40 + connRecvIdOffset + 9 + 20 * count] << 8) + (recvBuff[40 + connRecvIdOffset + 10 + 20 * count] << 16) + (recvBuff[40 + connRecvIdOffset + 11 + 20 * count] << 24));
                    // The port is read in network byte order. The address is read little-endian,
                    // so its bytes stay in wire order.
                    other.SinPort = (UInt16)(recvBuff[40 + connRecvIdOffset + 7 + 20 * count] + (UInt16)(recvBuff[40 + connRecvIdOffset + 6 + 20 * count] << 8));
                    if (Profile.Target.ConnectionType == ConnectionType.Multicast)
                    {
                        _multicastAddress = other.SinAddress;
                    }
                    // The receiver listens on this port, so the reply must be parsed before
                    // StartReceive.
                    Profile.Target.UdpPort = other.SinPort;
                }
                count++;
                additionalStatusSize--;
            }

            // If either channel fails to start, both are stopped before false is returned.
            if (StartSend() && StartReceive())
            {
                return true;
            }
            else
            {
                StopReceive();
                StopSend();
                return false;
            }
        }

        /// <summary>
        /// Schließen die Kommunikationskanäle für die implizieten Meldungen an, d.h. die Verbindung 
        /// mit dem Kommunikationspartner über TCP wird geschlossen.
        /// </summary>
        private void ForwardClose()
        {
            // UDP traffic stops before Forward_Close is sent.
            StopSend();
			StopReceive();

            int personalDataLength =
                5                                               // in O->T and T-->O      6 bytes: 5 total bytes for 1 connection point in each direction and local/remote mode
                + (Profile.Originator.ConnectionType == 0 ? 0 : 2)      // in T-->O there can be guard-time: 2 bytes guard time low/high for multicast, but not NULL_CONNECTION
                + (Profile.Target.ConnectionType == 0 ? 0 : 2);         // in O-->T there can be guard-time: 2 bytes guard time low/high for multicast, but not NULL_CONNECTION

            Encapsulation encRegisterSession = new Encapsulation();
            encRegisterSession.SessionHandle = SessionHandle;
            encRegisterSession.Command = Encapsulation.CommandsEnum.SendRrData;
            // Both lengths differ by 0x10: 10 bytes of common packet format header plus the six
            // payload bytes. Example: with personalDataLength 9, DataLength is 26 and Length is
            // 42.
            encRegisterSession.Length = (UInt16)(0x21 + (UInt16)personalDataLength);
            encRegisterSession.Payload.Add(0x00);
            encRegisterSession.Payload.Add(0x00);
            encRegisterSession.Payload.Add(0x00);
            encRegisterSession.Payload.Add(0x00);
            encRegisterSession.Payload.Add(0x00);
            encRegisterSession.Payload.Add(0x00);

            Encapsulation.CommonPacketFormat ForwardClose = new Encapsulation.CommonPacketFormat();

            ForwardClose.ItemCount = 0x02;
            ForwardClose.AddressItem = 0x0000;
            ForwardClose.AddressLength = 0x0000;
            ForwardClose.DataItem = 0x00B2;
            ForwardClose.DataLength = (UInt16)(0x11 + (UInt16)personalDataLength);
            ForwardClose.Data.Add(0x4E);
            ForwardClose.Data.Add(0x02);
            ForwardClose.Data.Add(0x20);
            ForwardClose.Data.Add(0x06);
            ForwardClose.Data.Add(0x24);
            ForwardClose.Data.Add(0x01);
            ForwardClose.Data.Add(0x03);
            ForwardClose.Data.Add(0xFA);
            // Must be the serial number stored by ForwardOpen.
            ForwardClose.Data.Add((byte)_connectionSerialNumber);
            ForwardClose.Data.Add((byte)(_connectionSerialNumber >> 8));
            ForwardClose.Data.Add(0xFF);
            ForwardClose.Data.Add(0x00);
            ForwardClose.Data.Add(0xFF);
            ForwardClose.Data.Add(0xFF);
            ForwardClose.Data.Add(0xFF);
            ForwardClose.Data.Add(0xFF);
            ForwardClose.Data.Add((byte)(2 +     // we have 1 or 2 points in O--T and T-->O
                                        // where each connection point uses 2 bytes     
                (Profile.Originator.ConnectionType != ConnectionType.NullConnection ? 1 : 0) +
                (Profile.Target.ConnectionType != ConnectionType.NullConnection ? 1 : 0)));

            // Forward_Close has one zero byte after the path size; Forward_Open has none.
            ForwardClose.Data.Add(0x00);
            ForwardClose.Data.Add(0x20);
            ForwardClose.Data.Add(Profile.AssemblyObjectClass);                    // fixed
            ForwardClose.Data.Add(0x24);
            ForwardClose.Data.Add(Profile.ConfigurationAssemblyInstanceId);        // application dependent 3 in standard

            if (Profile.Originator.ConnectionType != ConnectionType.NullConnection)
            {
                ForwardClose.Data.Add(0x2C);
                ForwardClose.Data.Add(Profile.Originator.InstanceId);             // application dependent 115 in standard
            }
            if (Profile.Target.ConnectionType != ConnectionType.NullConnection)
            {
                ForwardClose.Data.Add(0x2C);
                ForwardClose.Data.Add(Profile.Target.InstanceId);                 // application dependent 116 in standard
            }


            var bEncRegister = encRegisterSession.Protocol;
            var dataInt = bEncRegister.Length;

            var bEncCloseRegister = ForwardClose.Protocol;
            var cdpInt = bEncCloseRegister.Length;

            var fieldData = new byte[dataInt + cdpInt];
            Buffer.BlockCopy(bEncRegister, 0, fieldData, 0, dataInt);
            Buffer.BlockCopy(bEncCloseRegister, 0, fieldData, dataInt, cdpInt);

            var ok = EthernetIp.TcpReadAndWrite(Parent, Tcp, fieldData, out byte[] recvBuff, 500 + 64, out int recvBytes);

            // A failure is only reported. CloseAsync still unregisters the session and closes TCP.
            if (!ok)
            {
                Parent.AddError(ErrorId.EipOpenImplicitError, "");                
            }
        }

        /// <summary>
        /// Startet das Empfangen von UDP-Telegrammen für die implizieten Meldungen.
        /// </summary>
        private bool StartReceive()
        {
            Helper.DebugLine($"Cyclic Receive startet - IpAddress = {Parent.IpAddress}, " +
                $"Port = {Profile.Target.UdpPort}, " +
                $"Interval = {Profile.Target.PacketRate / 1000}, " +
                $"Length = {Profile.Target.Length}");

            // Each new receive channel starts counting from 0.
            InputCounter = 0;

            try
            {
                // The receiver gets the header offset with a base of 0. Its port is the one taken
                // from the Forward_Open reply.
                _udpListener = new UdpReceiver(Profile.Target.UdpPort, null,
                    _targetConnectionId,
                    GetHeaderOffset(Profile.Target.RealTimeFormat, 0),
                    Profile.Target.Length,
                    new Action<int>(ReceiveEvent));

                _udpListener.Start(DetectUnconnectTimeout);

                return true;
            }
            catch(Exception ex)
            {
                Parent.AddError(ErrorId.EipStartUdpListenerFailed, ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Stoppt das Empfangen von UDP-Telegrammen für die implizieten Meldungen.
        /// </summary>
        private void StopReceive()
        {
            // Needs a listener that has already been created.
            _udpListener?.Stop();

            Helper.DebugLine("Cyclic Receive finished - " + Parent.IpAddress);
        }

        /// <summary>
        /// Startet das Senden für die implizieten Meldungen.
        /// </summary>
        private bool StartSend()
        {
            Helper.DebugLine($"Cyclic Send startet - IpAddress = {Parent.IpAddress}, " +
                $"Port = {Profile.Originator.UdpPort}, " +
                $"Interval = {Profile.Originator.PacketRate / 1000}, " +
                $"Length = {Profile.Originator.Length}");

            try
            {
                // PacketRate / 1000 is integer division, so rates below 1000 give an interval of
                // 0.
                _udpSender = new UdpSender(Profile.Originator.UdpPort,
                    Parent.IpAddress,
                    _originatorConnectionId,
                    Profile.Originator.Length,
                    (int)Profile.Originator.PacketRate / 1000,
                    Profile.Originator.RealTimeFormat,
                    new Action<int>(SendEvent));
                _udpSender.Start();
                return true;
            }
            catch(Exception ex)
            {
                Parent.AddError(ErrorId.EipStartUdpListenerFailed, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Stoppt das Senden für die implizieten Meldungen.
        /// </summary>
        private void StopSend()
        {
            // Needs a sender that has already been created.
            _udpSender?.Stop();

            Helper.DebugLine("Cyclic Send finished - " + Parent.IpAddress);
        }

        /// <summary>
        /// Verarbeitet im Event-Handler ein empfangenes UDP-Telegramm.
        /// </summary>
        /// <param name="eventCounter">Zählerstand der bisher empfangenen Implicit Messages, bei Wert kleiner 0 ist ein Fehler aufgetreten.</param>
        private void ReceiveEvent(Int32 eventCounter)
        {
            // A negative counter marks an error. The close is started but not awaited, so the
            // handler returns at once.
            if (eventCounter < 0)
            {
               CloseAsync();
               return;
            }
            // Callbacks that arrive after the listener has stopped do not change the counter.
            if (_udpListener == null || !_udpListener.IsRunning)
            {
                return;
            }

            InputCounter = eventCounter;
        }

        /// <summary>
        /// Verarbeitet im Event-Handler ein gesendetes UDP-Telegramm.
        /// </summary>
        /// <param name="eventCounter">Zählerstand der bisher gesendeten Implicit Messages, bei Wert kleiner 0 ist ein Fehler aufgetreten.</param>
        private void SendEvent(Int32 eventCounter)
        {
            if (eventCounter < 0)
            {
                CloseAsync();
                return;
            }

            // Callbacks that arrive after the sender has stopped do not change the counter.
            if (_udpSender == null || !_udpSender.IsRunning)
            {
                return;
            }

            OutputCounter = eventCounter;
        }

        /// <summary>
        /// Header32Bit adds 4 and Heartbeat forces 0; any other format returns the offset
        /// unchanged. Example: base 2 gives 6, 0 or 2.
        /// </summary>
        private UInt16 GetHeaderOffset(RealTimeFormat rtf, UInt16 offset)
        {
            switch(rtf)
            {
                case RealTimeFormat.Header32Bit:
                    offset += 4;
                    break;
                case RealTimeFormat.Heartbeat:
                    offset = 0;
                    break;
            }

            return offset;
        }
    }
}
