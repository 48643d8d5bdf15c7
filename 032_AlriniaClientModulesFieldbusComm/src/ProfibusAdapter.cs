/*
 * Drives a Profibus board through a ProfibusServices instance that the adapter creates and
 * disposes. Construction builds default settings, points the service at the configured board and
 * probes it by switching to Clear mode, whose result sets IsAvailable. Discovery copies the
 * settings into the service's bus-parameter request, switches to Operate, polls the live list and
 * yields a ProfibusDevice per listed address, then can put back the mode that was active before.
 */
using System.Collections.Generic;
using System.Threading;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;
using static Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Logger;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus
{
    public class ProfibusAdapter : AdapterBase
    {
        internal ProfibusServices PbService { get; set; }

        private ProfibusAdapterSettings _pbSettings => (ProfibusAdapterSettings) Settings;

        public ProfibusAdapter()
        {
            Init();
        }

        public ProfibusAdapter(IFieldbus parent) : base(parent)
        {
            Init();
        }

        private void Init()
        {
            // Must come first, since _pbSettings casts Settings and the board number is read from
            // it next.
            Settings = new ProfibusAdapterSettings();
            PbService = new ProfibusServices();
            PbService.Boardnumber = _pbSettings.Boardnumber.Value;
            IsAvailable = PbService.SetOperationMode(OperationMode.Clear, 0, null);
        }

        /// <summary>
        /// Lazy iterator. Without freeRun, up to 20 reads are made 250 ms apart until one returns
        /// addresses. A non-empty list sets tryIndex to 1, so the loop ends right after its devices
        /// are yielded. With freeRun, each pass yields the found devices and then null, and polling
        /// goes on until discovery is canceled.
        /// </summary>
        protected override IEnumerable<IDevice> InternDiscoverDevices(bool freeRun = false)
        {
            OperationMode opMode = PbService.OperationMode;
            const int tryCount = 20;
            const int tryDelay = 250;
            int tryIndex = freeRun ? 1 : tryCount;
            SetupSettings();
            if (PbService.SetOperationMode(OperationMode.Operate, 0, null))
                while (!DiscoveryIsCanceled)
                {
                    byte[] liveList = null;
                    if (PbService.ReadLiveList(out liveList))
                    {
                        if (liveList.Length > 0)
                        {
                            // The try number comes from the countdown, so with tryIndex 18 this
                            // logs "3. Try".
                            WriteInfo(this, string.Format("{0}. Try: {1} devices found", tryCount - tryIndex + 1,
                                liveList.Length));
                            tryIndex = 1;
                        }

                        foreach (var addr in liveList)
                        {
                            var d = new ProfibusDevice(this, "", addr.ToString());
                            d.GetDeviceInfo();
                            d.IsFoundByDiscovery = true;
                            yield return d;
                        }
                    }

                    // Without freeRun, tryIndex starts at 20 and an empty read decrements it to
                    // 19, then sleeps. The twentieth empty read drops it to 0 and the loop breaks.
                    if (--tryIndex > 0)
                    {
                        Thread.Sleep(tryDelay);
                    }
                    else if (freeRun)
                    {
                        tryIndex = 1;
                        yield return null;
                    }
                    else
                    {
                        break;
                    }
                }

            // Also runs when switching to Operate failed, restoring the mode read at the start.
            if (EnableAfterDiscoveryLastOperationMode)
                PbService.SetOperationMode(opMode, 0, null);
        }

        public override void Dispose()
        {
            // The service is released before the base adapter cleanup.
            PbService.Dispose();
            base.Dispose();
        }

        internal void SetupSettings()
        {
            _pbSettings.BaudRate.GetValueListItem(out int idx, 1500000);
            PbService._pbSetBusparameterReq.baud_rate = ConvertBaudrate(idx);
            PbService._pbSetBusparameterReq.tsl = _pbSettings.SlotTime.Value;
            PbService._pbSetBusparameterReq.min_tsdr = _pbSettings.MinStationDelay.Value;
            PbService._pbSetBusparameterReq.max_tsdr = _pbSettings.MaxStationDelay.Value;
            PbService._pbSetBusparameterReq.tset = _pbSettings.SetupTime.Value;
            PbService._pbSetBusparameterReq.ttr = _pbSettings.TargetRotationTime.Value;
            PbService._pbSetBusparameterReq.g = _pbSettings.GapUpdateFactor.Value;
            PbService._pbSetBusparameterReq.hsa = _pbSettings.HighestStationAddress.Value;
            PbService._pbSetBusparameterReq.max_retry_limit = _pbSettings.MaxRetryLimit.Value;
        }

        /// <summary>
        /// Upper bounds are checked in ascending order, so 1500000 gives 6 and 100000 gives 3.
        /// Anything above 12000000 falls back to 6.
        /// </summary>
        private byte ConvertBaudrate(int baudrate)
        {
            if (baudrate <= 9600) return 0;
            if (baudrate <= 19200) return 1;
            if (baudrate <= 45450) return 11;
            if (baudrate <= 93750) return 2;
            if (baudrate <= 187500) return 3;
            if (baudrate <= 500000) return 4;
            if (baudrate <= 1500000) return 6;
            if (baudrate <= 3000000) return 7;
            if (baudrate <= 6000000) return 8;
            if (baudrate <= 12000000) return 9;
            return 6; // 1.5 Mbaud
        }
    }
}
