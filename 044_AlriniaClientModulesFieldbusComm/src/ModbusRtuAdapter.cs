/*
 * Serial Modbus RTU adapter that finds devices by probing slave addresses and opens connections
 * for them. Construction creates the settings and a ModbusApi, copying the fieldbus response
 * timeout into it. InternDiscoverDevices walks either the configured address list or address 247
 * followed by 1 to 246. It creates a device for each address, marks it found when Connect
 * succeeds, and yields it. At the end it disconnects and disposes the ModbusApi. Devices later
 * reach this same ModbusApi through their adapter for connecting, cyclic exchange and acyclic
 * reads.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu
{
    public class ModbusRtuAdapter : AdapterBase
    {
        public virtual ModbusApi ModbusApi { get; set; }

        /// <summary>
        /// Static, so the setting applies to every adapter instance. When it is set, each found
        /// device also has its ident code read during discovery.
        /// </summary>
        public static bool ReadIdentCodeWhileDiscovery { get; set; }

        public ModbusRtuAdapter()
        {
            Init();
        }

        public ModbusRtuAdapter(IFieldbus parent) : base(parent)
        {
            Init();
        }

        protected virtual void InitModbusSpecific()
        {
            ModbusRtuAdapterSettings modbusSettings = new ModbusRtuAdapterSettings();
            Settings = modbusSettings;
        }

        /// <summary>
        /// InitModbusSpecific must run first so that Settings is in place. The ModbusApi created
        /// next takes its timeout from the parent fieldbus settings.
        /// </summary>
        void Init()
        {
            InitModbusSpecific();

            ModbusApi = CreateModbusApi();
            ModbusApi.ResponseTimeout = Fieldbus.Settings.ResponseTimeout.Value;
            AdapterBase adapter = this;
            adapter.IsAvailable = true;
        }


        /// <summary>
        /// A null or non-Modbus settings object limits discovery to one device.
        /// </summary>
        protected virtual int GetMaxDiscoveredDevices()
        {
            ModbusRtuAdapterSettings modbusSetting = Settings as ModbusRtuAdapterSettings;
            if (modbusSetting == null)
                return 1;

            return modbusSetting.MaxDiscoveredDevices.Value;
        }

        /// <summary>
        /// Anything that is not a ModbusRtuDevice counts as not found.
        /// </summary>
        protected virtual bool IsDeviceIsFound(IDevice device)
        {
            ModbusRtuDevice modbusDevice = device as ModbusRtuDevice;
            if (modbusDevice == null)
                return false;

            return modbusDevice.IsFoundByDiscovery;
        }

        /// <summary>
        /// Returns a lazy sequence, so each probe happens only as the caller enumerates. Without
        /// freeRun it makes one pass. With freeRun it repeats passes, yielding null between them,
        /// until discovery is canceled.
        /// </summary>
        protected override IEnumerable<IDevice> InternDiscoverDevices(bool freeRun = false)
        {
            int numFound = 0;

            MaxDiscoveredDevices = GetMaxDiscoveredDevices();
            IDevice device;
            List<string> addrNums;
            byte addrNum;
            while (!DiscoveryIsCanceled)
            {
                // The configured list is used only when its first entry is non-empty. Each entry
                // may expand into several address strings through ToStringList.
                if (DiscoveryAddresses != null && DiscoveryAddresses.Count> 0 && !string.IsNullOrEmpty(DiscoveryAddresses[0]))
                {
                    foreach (string addrNumStr in DiscoveryAddresses)
                    {
                        if (DiscoveryIsCanceled)
                            break;

                        addrNums = ValueHelper.ToStringList(addrNumStr);
                        foreach (var addrNumRaw in addrNums)
                        {
                            // && binds tighter than ||, so cancellation always ends the pass. The
                            // device limit applies only outside freeRun and only when it is above
                            // zero; for example, a limit of 2 stops after the second found device.
                            if (!freeRun && MaxDiscoveredDevices > 0 && numFound >= MaxDiscoveredDevices || DiscoveryIsCanceled)
                                break;

                            // Entries that do not parse as a byte value are skipped without a
                            // probe.
                            if (byte.TryParse(addrNumRaw, out addrNum))
                            {
                                device = DiscoverAddr(addrNum);
                                if (IsDeviceIsFound(device))
                                    numFound++;
                                yield return device;
                            }
                        }
                    }
                }
                else
                {
                    // The default scan probes 247, the highest Modbus slave address, first and
                    // then 1 to 246. In this branch the limit is checked even in freeRun.
                    device = DiscoverAddr(247);
                    if (IsDeviceIsFound(device))
                        numFound++;
                    yield return device;

                    addrNum = 1;
                    // After the increment from 246, addrNum reaches 247 and the loop ends, so the
                    // byte never wraps.
                    while (addrNum <= 246)
                    {
                        if (MaxDiscoveredDevices > 0 && numFound >= MaxDiscoveredDevices || DiscoveryIsCanceled)
                            break;

                        device = DiscoverAddr(addrNum);
                        if (IsDeviceIsFound(device))
                            numFound++;
                        yield return device;

                        addrNum++;
                    }
                }

                // In freeRun, the null yield marks the end of one pass.
                if (!freeRun)
                    break;
                yield return null;
            }

            // Reached only when the enumeration runs to its end, after a single pass or a cancel.
            Logger.WriteInfo(Fieldbus, "Disconnecting from Discovery...");
            ModbusApi.Disconnect();
            ModbusApi.Dispose();
        }

        public override void Dispose()
        {
            ModbusApi.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Returns false without opening the port when the address is not a byte value.
        /// </summary>
        public bool Connect(string deviceAddr)
        {
            byte addr;
            if (!Byte.TryParse(deviceAddr, out addr))
                return false;

            return Connect(addr);
        }

        /// <summary>
        /// The address argument is ignored; the shared ModbusApi connection is closed.
        /// </summary>
        public void Disconnect(string deviceAddr)
        {
            ModbusApi.Disconnect();
        }

        /// <summary>
        /// Unset list values fall back to 115200 baud, parity item 2 and 1 stop bit. The adapter
        /// Name is the serial port that gets opened.
        /// </summary>
        protected virtual bool Connect(byte deviceAddr)
        {
            ModbusRtuAdapterSettings modbusSettings = (ModbusRtuAdapterSettings)Settings;

            int numberValue;
            modbusSettings.BaudRate.GetValueListItem(out numberValue, 115200);
            int parityValue;
            modbusSettings.Parity.GetValueListItem(out parityValue, 2);
            int stopBitValue;
            modbusSettings.StopBits.GetValueListItem(out stopBitValue, 1);

            return ((ModbusRtuApi)ModbusApi).Connect(Name, deviceAddr, numberValue, parityValue, stopBitValue, 3, 100);
        }

        protected virtual DeviceBase CreateDevice(byte addr)
        {
            return new ModbusRtuDevice(this, string.Format("Device {0}", addr), addr.ToString());
        }

        protected virtual ModbusApi CreateModbusApi()
        {
            return new ModbusRtuApi(Fieldbus, Name);
        }

        /// <summary>
        /// Returns the device even when Connect fails. Only IsFoundByDiscovery tells the caller
        /// whether the address answered.
        /// </summary>
        IDevice DiscoverAddr(byte addr)
        {
            Fieldbus.Logger.LogInfo.Write(string.Format("Discover Addr = {0} ...", addr));

            DeviceBase device = CreateDevice(addr);
            if (Connect(addr))
            {
                device.IsFoundByDiscovery = true;
                if (ReadIdentCodeWhileDiscovery)
                {
                    byte[] data = ModbusApi.ReadParameter(addr, 3633);
                    // The parameter bytes are converted to an integer and stored as text in the
                    // ident code.
                    device.DeviceValues.IdentCode.Value = ValueHelper.ToInt(data).ToString();
                    ReportServerId repId = new ReportServerId(ModbusApi.ReadReportServerId(addr));
                    repId.SlaveAddress = addr;
                }
            }
            return device;
        }
    }
}
