using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus
{
    /// <summary>
    /// One DP slave behind the adapter's master board: DP-V0 cyclic data through the master's
    /// process image, DP-V1 (class 2) records and service telegrams.
    /// </summary>
    public class ProfibusDevice : DeviceBase
    {
        private CancellationTokenSource _cyclicStop;

        public ProfibusDevice(IAdapter parent) : base(parent)
        {
        }

        public ProfibusDevice(IAdapter parent, string name, string address) : base(parent, name, address)
        {
        }

        private ProfibusServices PbService => ((ProfibusAdapter)Adapter).PbService;

        private byte SlaveAddress => byte.Parse(Address);

        /// <summary>
        /// Reads the ident number from the slave diagnosis; the device counts as identified only
        /// when the diagnosis was valid.
        /// </summary>
        internal void GetDeviceInfo()
        {
            var diag = PbService.GetSlaveDiag(SlaveAddress);
            if (diag.IsValid)
            {
                ((ProfibusDeviceValues)DeviceValues).ProfibusIdentNumber.Number = diag.IdentNumber;
                DeviceValues.IdentCode.Number = diag.IdentNumber;
            }
        }

        protected override void InternInitDeviceValues()
        {
            DeviceValues = new ProfibusDeviceValues();
        }

        protected override Result InternGetDeviceDescription()
        {
            return new Result(this);
        }

        protected override void InternGetDeviceDescriptionInfo(DevDescParams devDescParams)
        {
        }

        public override async Task InternFlashLeds(Result result)
        {
            result.AddError(ErrorId.FunctionNotSupported, "Flash LEDs is not supported by Profibus DP");
        }

        /// <summary>
        /// Set_Prm telegram of the slave from the fieldbus settings: station status (watchdog
        /// on = 0x08, lock = 0x80), both watchdog factors, min. Tsdr, ident number, group ident
        /// and the user parameter data.
        /// </summary>
        internal ParameterSetting GetParameterSetting()
        {
            var settings = (ProfibusSettings)Fieldbus.Settings;
            var ident = ((ProfibusDeviceValues)DeviceValues).ProfibusIdentNumber.Number;
            var data = new List<byte>
            {
                (byte)(0x80 | (settings.WatchdogOn.Value ? 0x08 : 0x00)),
                settings.WatchdogFactor1.Value,
                settings.WatchdogFactor2.Value,
                settings.MinTsdr.Value,
                (byte)(ident >> 8),
                (byte)ident,
                settings.GroupIdent.Value,
            };
            data.AddRange(settings.UserParameterData.Value ?? new byte[0]);
            return new ParameterSetting(data.ToArray());
        }

        protected override async Task InternChangeCyclicStateAsync(ResultCyclicState result)
        {
            result.ChangedState = result.NewState;
            try
            {
                bool ok;
                switch (result.NewState)
                {
                    case CyclicState.Off:
                    case CyclicState.Stop:
                        StopCyclic();
                        ok = PbService.SetOperationMode(OperationMode.Stop, SlaveAddress);
                        break;
                    case CyclicState.AcyclicOnly:
                        StopCyclic();
                        ok = PbService.SetOperationMode(OperationMode.Dpv1, SlaveAddress);
                        break;
                    case CyclicState.Clear:
                        ok = PbService.SetOperationMode(OperationMode.Clear, SlaveAddress, GetParameterSetting());
                        if (ok)
                            StartCyclic();
                        break;
                    case CyclicState.Operate:
                        ok = PbService.SetOperationMode(OperationMode.Operate, SlaveAddress, GetParameterSetting());
                        if (ok)
                            StartCyclic();
                        break;
                    default:
                        result.ChangedState = CyclicState;
                        return;
                }
                if (!ok)
                {
                    result.AddError(ErrorId.ChangeStateFailure, $"Master did not reach the mode for {result.NewState}");
                    result.ChangedState = CyclicState.Off;
                }
            }
            catch (Exception ex)
            {
                StopCyclic();
                result.AddError(ex);
                result.ChangedState = CyclicState.Off;
            }
        }

        /// <summary>
        /// Copies the slave's input image in and the output image out every output cycle until
        /// stopped.
        /// </summary>
        private void StartCyclic()
        {
            if (_cyclicStop != null || DeviceDescription == null)
                return;
            var stop = _cyclicStop = new CancellationTokenSource();
            var addr = SlaveAddress;
            Task.Run(async () =>
            {
                while (!stop.IsCancellationRequested)
                {
                    if (PbService.ReadInputImage(addr, out byte[] input) && input != null)
                        DeviceDescription.InputImage.UpdateImage(input, 0, 0);
                    var output = DeviceDescription.OutputImage.Image;
                    if (output != null)
                        PbService.WriteOutputImage(addr, output);
                    await Task.Delay(Math.Max(10, Adapter.Settings.OutputCycleTime.Value)).ConfigureAwait(false);
                }
            });
        }

        private void StopCyclic()
        {
            _cyclicStop?.Cancel();
            _cyclicStop = null;
        }

        /// <summary>
        /// Service telegrams go through DP-V1 slot 253: write to index 10, answer read from 11.
        /// </summary>
        protected override async Task InternWriteServiceTelegramAsync(Result result)
        {
            if (!EnsureDpv1(result))
                return;
            if (!PbService.WriteDpv1ServiceTelegram(SlaveAddress, result.RequestData, out byte[] response))
            {
                result.AddError(ErrorId.DataTransferFailed, "DP-V1 service telegram failed");
                return;
            }
            result.ResponseData = response;
        }

        /// <summary>ReqHeader "slot,index"; ReqData the bytes to write.</summary>
        protected override async Task InternWriteAcyclicDataAsync(ResultAcyclicData result)
        {
            var header = ValueHelper.ToIntList(result.ReqHeader, false);
            if (header.Count < 2)
            {
                result.AddError(ErrorId.Argument_Invalid, "Invalid data for acyclic telegram: " + result.ReqHeader);
                return;
            }
            if (!EnsureDpv1(result))
                return;
            if (!PbService.WriteDpv1((byte)header[0], (byte)header[1], SlaveAddress, ValueHelper.ToByteArray(result.ReqData)))
                result.AddError(ErrorId.DataTransferFailed, "DP-V1 write failed");
        }

        protected override async Task InternReadAcyclicDataAsync(ResultAcyclicData result)
        {
            var header = ValueHelper.ToIntList(result.ReqHeader, false);
            if (header.Count < 2)
            {
                result.AddError(ErrorId.Argument_Invalid, "Invalid data for acyclic telegram: " + result.ReqHeader);
                return;
            }
            if (!EnsureDpv1(result))
                return;
            var data = PbService.ReadDpv1((byte)header[0], (byte)header[1], SlaveAddress);
            if (data == null)
            {
                result.AddError(ErrorId.DataTransferFailed, "DP-V1 read failed");
                return;
            }
            result.ResponseData = data;
        }

        /// <summary>
        /// Acyclic services need a DP-V1 connection; while cyclic data runs the master stays in its
        /// mode and the class 2 connection is opened next to it.
        /// </summary>
        private bool EnsureDpv1(Result result)
        {
            if (PbService.OperationMode == OperationMode.Dpv1 || PbService.OperationMode == OperationMode.Clear || PbService.OperationMode == OperationMode.Operate)
                return true;
            if (PbService.SetOperationMode(OperationMode.Dpv1, SlaveAddress))
                return true;
            result.AddError(ErrorId.NotConnected, "DP-V1 connection failed");
            return false;
        }

        public override void Dispose()
        {
            StopCyclic();
            base.Dispose();
        }
    }
}
