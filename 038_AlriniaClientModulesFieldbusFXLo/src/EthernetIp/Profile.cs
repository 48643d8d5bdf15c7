namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Describes one direction of an implicit connection. Device profiles come in originator/target
    /// pairs that share a Name. Originator profiles use instance 102, a 32-bit real-time header and
    /// a 500000 µs (500 ms) packet rate. Target profiles use instance 101, modeless format and
    /// 300000 µs (300 ms). NetworkDevice divides PacketRate by 1000 to report milliseconds.
    /// </summary>
    public class Profile
    {
        /// <summary>
        /// Length is the payload in bytes for each direction: Standard 505/505, AC01.2 26/40,
        /// GW-7472 14/46 (originator/target). The static profiles are shared and mutable. GetCopy
        /// makes a memberwise copy, and since every member is a value type or string, the copy can
        /// be changed without altering the shared instance.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Instanz-Ressource
        /// </summary>
        public byte InstanceId { get; set; } = 100;

        /// <summary>
        /// UDP-Port für Implicit-Messaging
        /// </summary>
        public ushort UdpPort { get; set; } = 2222;

        /// <summary>
        /// Intervall in Mikrosekunden
        /// </summary>
        public uint PacketRate { get; set; } = 500000;

        /// <summary>
        /// true für Kompatibilität mit der exklusiven Eignerschaft.
        /// In RM-Geräte können mehrerer Eigner die Zieldaten empfangen.
        /// </summary>
        public bool IsOwnerRedundant { get; set; } = true;

        /// <summary>
        /// true für flexiblen I/O.
        /// CIP948: Modules MUST be designed so that the connected I/O data of a connection is fixed or variable
        /// (i.e."configurable")before applications are using this version of I/O. If a device has modules with different
        /// variable settings, then the module MUST be assigned different type codes. Data fields that vary under CIP control MUST NOT vary within a connection.
        /// </summary>
        public bool HasVariableLength { get; set; } = true;
        /// <summary>
        /// Gesamtlänge der Zyklischen Daten des Zielgeräts
        /// </summary>
        public ushort Length { get; set; } = 505;
        /// <summary>
        /// Verbindungsart
        /// </summary>
        public ConnectionType ConnectionType { get; set; } = ConnectionType.PointToPoint;
        /// <summary>
        /// Priorität
        /// </summary>
        public Priority Priority { get; set; } = Priority.Scheduled;
        /// <summary>
        /// Echtzeitformat
        /// </summary>
        public RealTimeFormat RealTimeFormat { get; set; } = RealTimeFormat.Header32Bit;

        /// <summary>
        /// Klon-Methode
        /// </summary>
        internal static Profile GetCopy(Profile profile) => profile.MemberwiseClone() as Profile;

        /// <summary>
        /// Eintaktaktoren Standardprofil Originator
        /// </summary>
        internal static Profile OriginatorStandard = new Profile { Name = "Standard", 
            InstanceId = 102, 
            UdpPort = 2222, 
            Length = 505, 
            PacketRate = 500000, 
            RealTimeFormat = RealTimeFormat.Header32Bit, 
            IsOwnerRedundant = false, 
            Priority = Priority.Scheduled, 
            HasVariableLength = false, 
            ConnectionType = ConnectionType.PointToPoint};
        /// <summary>
        /// Eintaktaktoren Standardprofil Target
        /// </summary>
        internal static Profile TargetStandard = new Profile { Name = "Standard", 
            InstanceId = 101, 
            UdpPort = 2222, 
            Length = 505, 
            PacketRate = 300000, 
            RealTimeFormat = RealTimeFormat.Modeless, 
            IsOwnerRedundant = false, 
            Priority = Priority.Scheduled, 
            HasVariableLength = false, 
            ConnectionType = ConnectionType.PointToPoint};

        /// <summary>
        /// Eintaktaktoren AC01.2 Profil Originator
        /// </summary>
        internal static Profile OriginatorAC2 = new Profile
        {
            Name = "AC01.2",
            InstanceId = 102,
            UdpPort = 2222,
            Length = 26,
            PacketRate = 500000,
            RealTimeFormat = RealTimeFormat.Header32Bit,
            IsOwnerRedundant = false,
            Priority = Priority.Scheduled,
            HasVariableLength = false,
            ConnectionType = ConnectionType.PointToPoint
        };
        /// <summary>
        /// Eintaktaktoren AC01.2 Profil Target
        /// </summary>
        internal static Profile TargetAC2 = new Profile
        {
            Name = "AC01.2",
            InstanceId = 101,
            UdpPort = 2222,
            Length = 40,
            PacketRate = 300000,
            RealTimeFormat = RealTimeFormat.Modeless,
            IsOwnerRedundant = false,
            Priority = Priority.Scheduled,
            HasVariableLength = false,
            ConnectionType = ConnectionType.PointToPoint
        };

        /// <summary>
        /// GW7472 Profil Originator
        /// </summary>
        internal static Profile OriginatorGw7472 = new Profile
        {
            Name = "GW-7472",
            InstanceId = 102,
            UdpPort = 2222,
            Length = 14,
            PacketRate = 500000,
            RealTimeFormat = RealTimeFormat.Header32Bit,
            IsOwnerRedundant = false,
            Priority = Priority.Scheduled,
            HasVariableLength = false,
            ConnectionType = ConnectionType.PointToPoint
        };
        /// <summary>
        /// GW7472 Profil Target
        /// </summary>
        internal static Profile TargetGw7472 = new Profile
        {
            Name = "GW-7472",
            InstanceId = 101,
            UdpPort = 2222,
            Length = 46,
            PacketRate = 300000,
            RealTimeFormat = RealTimeFormat.Modeless,
            IsOwnerRedundant = false,
            Priority = Priority.Scheduled,
            HasVariableLength = false,
            ConnectionType = ConnectionType.PointToPoint
        };
    }
}
