using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;

using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Event-Infos für DeviceFoundEvent.
    /// </summary>
    #region Documentation
    /// <remarks>
    /// Das Event DeviceFoundEvent ist wegen:
    /// - spezialfälle beim Verbindungsaufbau und 
    /// - Umschalten auf Service vs. Control
    /// reentrant.
    /// 
    /// Aus dem Event diese Eigenschaften nicht entfernen!
    /// </remarks>
    #endregion
    public class DeviceFoundEventArgs : EventArgs
    {
        /// <summary>
        /// Das gefundene Device, über das weitere Infos ausgelesen, etc. werden können.
        /// </summary>
        #region Documentation
        /// <example>
        /// Hier werden DeviceInfos gelesen.
        /// <code language="c#">
        /// void RenlanixService_DeviceFoundEvent(object sender, DeviceFoundEventArgs e)
        /// {
        ///     // starte die Infosuche mit den in DeviceFoundEventArgs enthaltenen Suchinfos
        ///     service.GetDeviceInfosAsync(e.Device);
        /// }
        /// </code>
        /// </example>
        #endregion
        public IO.Device Device { get; private set; }

        /// <summary>
        /// Die Geräteadresse (Ethernet-IP-Addresse oder Feldbuskennung)
        /// </summary>
        #region Documentation
        #endregion
        public string DeviceAddress { get; set; }

        /// <summary>
        /// Der ermittelte Name
        /// </summary>
        #region Documentation
        #endregion
        public string DeviceName { get; set; }

        /// <summary>
        /// Die Firmware-Version des Gerätes
        /// </summary>
        #region Documentation
        #endregion
        public string FwVersion { get; set; }

        /// <summary>
        /// Die Bestellnummer des Gerätes
        /// </summary>
        #region Documentation
        #endregion
        public string OrderNumber { get; set; }

        /// <summary>
        /// Die Seriennummer des Gerätes
        /// </summary>
        #region Documentation
        #endregion
        public string SerialNumber { get; set; }

        public ProductType ProductType { get; set; }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        #region Documentation
        #endregion
        public DeviceFoundEventArgs(IO.Device device)
        {
            // A null device throws ArgumentNullException.
            if (device == null) throw new ArgumentNullException(nameof(device));
            // Device can only be set here and stays the instance handed to the constructor.
            Device = device;
            // direkte Übernahme
            DeviceAddress = device.Address;
            DeviceName = device.Name;
            ProductType = device.ProductType;
            OrderNumber = device.OrderNo;
            SerialNumber = device.SerialNo;
            FwVersion = device.FwVersion;
        }
    }
}
