/*
 * Carries firmware transfer progress to observers. Each property has a private setter that goes
 * through RaiseAndSetIfChanged from the base class, and the public Set methods are the only way to
 * change the values from outside.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    public class FirmwareProgressHandler : DisposableNotifyObject
    {
        private string _transferRate;
        public string TransferRate
        {
            get => _transferRate;
            private set
            {
                RaiseAndSetIfChanged(ref _transferRate, value);
            }
        }

        private string _detailInfo;
        public string DetailInfo
        {
            get => _detailInfo;
            private set
            {
                RaiseAndSetIfChanged(ref _detailInfo, value);
            }
        }

        private bool _finished;
        public bool Finished
        {
            get => _finished;
            private set => RaiseAndSetIfChanged(ref _finished, value);
        }

        private decimal _progressInPercent;
        public decimal ProgressInPercent
        {
            get => _progressInPercent;
            private set => RaiseAndSetIfChanged(ref _progressInPercent, value);
        }


        public void SetDetailInfo(string detailInfo)
        {
            DetailInfo = detailInfo;
        }

        /// <summary>
        /// The value is stored as given; nothing here limits it to a 0 to 100 range.
        /// </summary>
        public void SetProgress(decimal progress)
        {
            ProgressInPercent = progress;
        }

        /// <summary>
        /// No member sets Finished back to false, so once finished, a handler stays finished.
        /// </summary>
        public void SetFinished()
        {
            Finished = true;
        }

        public void SetTransferRate(string transferRate)
        {
            TransferRate = transferRate;
        }
    }
}
