/*
 * Provides the Profinet fieldbus. At init it checks the Pcap capture driver, keeps its version
 * text as driver info and creates Profinet settings with a response timeout of 1500.
 * UpdateAdapters rebuilds the Adapters list from the network list reported by the Profinet API. It
 * keeps the existing adapter object for each name still reported and closes adapters that are no
 * longer listed. When the driver check fails, adapter refresh is skipped and the list stays as it
 * was.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ProfinetIO;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RT;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    public class Profinet : FieldbusBase
    {
        #region Properties
        /// <summary>
        /// Version information
        /// These values have to be incremented, if used for any change of a device profile
        /// and to reset, as soon as a version change of DTM software is necessary.
        /// These values have to be reset, as soon as a version change of DTM software is necessary.
        /// </summary> 
        private const int _settingMajorVersion = 1;
        private const int _settingVersion = 1;

        #endregion // Properties

        #region Constructors / Init

        public Profinet()
        {
        }

        protected override void Init()
        {
            var info = string.Empty;
            // GetDriverInfo fills info even when it fails, so the logged driver text holds either
            // the version or the failure reason with an install hint.
            IsDriverValid = GetDriverInfo(out info);
            DriverInfo = @"Pcap version: " + info;
            Logger.WriteInfo(this, DriverInfo);
            // An invalid driver is only logged here; Init still creates the settings, and
            // UpdateAdapters later returns at once.
            if (!IsDriverValid)
            {
                Logger.WriteError(this, ErrorId.FieldbusNotSupported, info);
            }

            Settings = new ProfinetSettings();
            Settings.ResponseTimeout.Init(1500);

        }

        #endregion Constructors / Init

        #region Public Methods
        /// <summary>
        /// Returns true only when the Pcap version text is non-empty and contains neither of the
        /// two marker texts tested below. If reading the version throws, it returns false and info
        /// holds the exception message.
        /// </summary>
        public static bool GetDriverInfo(out string info)
        {
            var result = false;
            try
            {
                var pcapVersion = PnetEthernetTransport.PcapVersion;
                info = pcapVersion;
                // Example: an empty version string gives false, and info becomes the empty string
                // plus the install hint.
                result = !string.IsNullOrEmpty(pcapVersion) && !pcapVersion.Contains("is not install") && !pcapVersion.Contains("Npcap");
                if (!result)
                {
                    info += System.Environment.NewLine + @"If no Pcap driver installed, install one of http://www.win10pcap.org/ or http://www.winpcap.org/";
                }
            }
            catch (System.Exception ex)
            {
                info = ex.Message;
            }
            return result;
        }

        public override void UpdateAdapters()
        {
            if (!IsDriverValid)
            {
                return;
            }

            // Each known adapter is first marked as not found. Re-found ones are set back to true,
            // so the last loop closes only adapters the API no longer reports.
            foreach (var adapter in Adapters)
            {
                ((ProfinetAdapter)adapter).IsFound = false;
            }
            var oldAdapters = new List<IAdapter>(Adapters);
            Adapters.Clear();

            try
            {
                foreach (var network in ProfinetApi.GetNetworkList())
                {
                    // Matching is by exact, case-sensitive name. A match keeps the existing
                    // object, with its transport and devices, and its address fields are not
                    // refreshed from the new entry.
                    var adapter = oldAdapters.FirstOrDefault(x => x.Name.Equals(network.Name));
                    if (adapter != null)
                    {
                        ((ProfinetAdapter)adapter).IsFound = true;
                    }
                    else
                    {
                        adapter = new ProfinetAdapter(this)
                        {
                            Name = network.Name,
                            Description = network.Description,
                            NetworkId = network.NetworkId,
                            IsDhcpActive = network.IsDhcpActive,
                            IpAddress = network.IpAddress,
                            SubnetMask = network.SubnetMask,
                            PcapAdapter = network.PcapAdapter,
                        };
                    }
                    Adapters.Add(adapter);
                }

            }
            catch (System.Exception ex)
            {
                // If enumeration fails partway, Adapters holds only the networks listed before the
                // error. The loop below then closes old adapters that were not re-found.
                Logger.WriteError(this, ErrorId.InternalError, ex.Message);
            }
            foreach (var adapter in oldAdapters)
            {
                if (!((ProfinetAdapter)adapter).IsFound)
                {
                    ((ProfinetAdapter)adapter).Close();
                }
            }

        }

        /// <summary>
        /// Returns null; UpdateAdapters builds the adapter list itself.
        /// </summary>
        protected override List<AdapterBase> UpdateAdaptersDerived()
        {
            return null;
        }

        #endregion Public Methods

        #region Interface IFieldbus

        public IDevice CreateDeviceInstance()
        {
            // Creates a device with no parent adapter and fixed name, address, ident number and
            // vendor values.
            var device = new ProfinetDevice(null, @"Demo", @"Demo.12.34");
            device.DeviceValues.IdentCode.Number = 1;
            device.DeviceValues.VendorName.Value = "ALRINIA";
            return device;
        }
        #endregion Interface IFieldbus
    }
}
