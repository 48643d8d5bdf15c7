/*
 * Declares the Modbus RTU connection settings as integer user values in the inherited connection
 * group and registers German and English labels for each one. The constructor creates every
 * setting before it reads that setting's TextId for localization.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu
{
    public class ModbusRtuAdapterSettings : AdapterSettings
    {
        public Setting<int> ConnectTriesMax { get; }

        public Setting<int> ConnectTimeout { get; }

        public Setting<int> BaudRate { get; }

        public Setting<int> Parity { get; }

        public Setting<int> StopBits { get; }

        public Setting<int> MaxDiscoveredDevices { get; }

        public ModbusRtuAdapterSettings()
        {
            // Each option maps a display label to the stored value as a string. For example, the
            // label "9.6 KBaud" stores "9600".
            this.BaudRate = this.AddUserValue<int>("BaudRate", this.ConnectionGroup, 1, "", new Dictionary<string, string>(5)
      {
        {
          "9.6 KBaud",
          "9600"
        },
        {
          "19.2 KBaud",
          "19200"
        },
        {
          "38.4 KBaud",
          "38400"
        },
        {
          "57.6 KBaud",
          "57600"
        },
        {
          "115.2 KBaud",
          "115200"
        }
      });
            // The default of 2 matches the "Even" entry.
            this.Parity = this.AddUserValue<int>("Parity", this.ConnectionGroup, 2, "", new Dictionary<string, string>(5)
      {
        {
          "None",
          "0"
        },
        {
          "Odd",
          "1"
        },
        {
          "Even",
          "2"
        },
        {
          "Mark",
          "3"
        },
        {
          "Space",
          "4"
        }
      });
            // Stored values follow the list position rather than the label, so "1.5" stop bits is
            // stored as 3.
            this.StopBits = this.AddUserValue<int>("StopBits", this.ConnectionGroup, 1, "", new Dictionary<string, string>(4)
      {
        {
          "0",
          "0"
        },
        {
          "1",
          "1"
        },
        {
          "2",
          "2"
        },
        {
          "1.5",
          "3"
        }
      });
            // These three settings pass null instead of an option list.
            this.ConnectTriesMax = this.AddUserValue<int>("ConnectTriesMax", this.ConnectionGroup, 3, "", null);
            this.ConnectTimeout = this.AddUserValue<int>("ConnectTimeout", this.ConnectionGroup, 100, "", null);
            this.MaxDiscoveredDevices = this.AddUserValue<int>("MaxDiscoveredDevices", this.ConnectionGroup, 1, "", null);
            // These calls must follow all the AddUserValue calls because they read each setting's
            // TextId. A setting that is still null would throw here. The first text is German and
            // the second is English.
            Localization.Add(this.BaudRate.TextId, "Baudrate", "Baudrate");
            Localization.Add(this.Parity.TextId, "Parität", "Parity");
            Localization.Add(this.StopBits.TextId, "Stop Bits", "Stop Bits");
            Localization.Add(this.ConnectTriesMax.TextId, "Anzahl der Verbindungsversuche", "Number of connection tries");
            Localization.Add(this.ConnectTimeout.TextId, "Timeout waehrend Verbindungsversuch", "Timeout while connection");
            Localization.Add(this.MaxDiscoveredDevices.TextId, "Maximale Geraeteanzahl bei der Suche", "Maximum number of devices in discovery");
        }
    }
}
