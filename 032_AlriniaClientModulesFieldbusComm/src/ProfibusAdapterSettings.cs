/*
 * Defines the bus-level settings of a Profibus adapter. The constructor registers ten typed values
 * in the base class's ConnectionGroup through AddUserValue and keeps each returned Setting in a
 * get-only property. It then adds display texts for nine of them. Each Localization.Add call reads
 * TextId from a property, so it has to come after the AddUserValue call that sets that property.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus
{
    public class ProfibusAdapterSettings : AdapterSettings
    {

        public Setting<byte> Boardnumber { get;  }
        public Setting<int> BaudRate { get; }
        public Setting<ushort> SlotTime { get; }
        public Setting<ushort> MinStationDelay { get; }
        public Setting<ushort> MaxStationDelay { get; }
        public Setting<byte> SetupTime { get; }
        public Setting<uint> TargetRotationTime { get; }
        public Setting<byte> GapUpdateFactor { get; }
        public Setting<byte> HighestStationAddress { get; }
        public Setting<byte> MaxRetryLimit { get; }
    
        public ProfibusAdapterSettings()
            : base()
        {
            // Boardnumber is the only value registered here that gets no Localization entry below.
            Boardnumber = AddUserValue("Boardnumber", ConnectionGroup, (byte)0);
            // Unlike the others, BaudRate gets a fixed choice list that maps display labels to
            // baud rates written as strings, from 9600 to 12000000; its default is the plain int 4
            // with an empty unit string.
            BaudRate = AddUserValue("BaudRate", ConnectionGroup, 4, "",
                new Dictionary<string, string>
                {
                    {"9.6 KBaud", "9600"},
                    {"19.2 KBaud", "19200"},
                    {"45.45 KBaud", "45450"},
                    {"93.75 KBaud", "93750"},
                    {"187.5 KBaud", "187500"},
                    {"500 KBaud", "500000"},
                    {"1.5 MBaud", "1500000"},
                    {"3 MBaud", "3000000"},
                    {"6 MBaud", "6000000"},
                    {"12 MBaud", "12000000"},
                });
            // The timing values carry the unit string "tBit". TargetRotationTime needs a uint
            // because its default of 50000 could not be held by a byte, the type used for
            // SetupTime.
            SlotTime = AddUserValue("SlotTime", ConnectionGroup, (ushort)300, "tBit");
            MinStationDelay = AddUserValue("MinStationDelay", ConnectionGroup, (ushort)11, "tBit");
            MaxStationDelay = AddUserValue("MaxStationDelay", ConnectionGroup, (ushort)150, "tBit");
            SetupTime = AddUserValue("SetupTime", ConnectionGroup, (byte)1, "tBit");
            TargetRotationTime = AddUserValue("TargetRotationTime", ConnectionGroup, (uint)50000, "tBit");
            GapUpdateFactor = AddUserValue("GapUpdateFactor", ConnectionGroup, (byte)10);
            HighestStationAddress = AddUserValue("HighestStationAddress", ConnectionGroup, (byte)126);
            MaxRetryLimit = AddUserValue("MaxRetryLimit", ConnectionGroup, (byte)1);
                      

            // Each entry passes the property's TextId and two texts, the first German and the
            // second English as ProfibusSettings shows; here most pairs are identical.
            Localization.Add(BaudRate.TextId, "Baudrate", "Baudrate");
            Localization.Add(SlotTime.TextId, "Slot Time", "Slot Time");
            Localization.Add(MinStationDelay.TextId, "Min. Station Delay", "Min. Station Delay");
            Localization.Add(MaxStationDelay.TextId, "Max. Station Delay", "Max. Station Delay");
            Localization.Add(SetupTime.TextId, "Setup Time", "");
            Localization.Add(TargetRotationTime.TextId, "Target Rotation Time", "Target Rotation Time");
            Localization.Add(GapUpdateFactor.TextId, "Gap Update Factor", "Gap Update Factor");
            Localization.Add(HighestStationAddress.TextId, "Highest Station Address", "Highest Station Address");
            Localization.Add(MaxRetryLimit.TextId, "Max Retry Limit", "Max Retry Limit");

        }
    }
}
