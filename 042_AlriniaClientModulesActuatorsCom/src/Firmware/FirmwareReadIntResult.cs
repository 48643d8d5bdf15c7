/*
 * Pairs an integer read from firmware with the success flag and error message kept by
 * CommonResult; the message defaults to empty.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Results;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    public class FirmwareReadIntResult : CommonResult
    {
        public int Value { get; }

        public FirmwareReadIntResult(int value, bool isSuccess, string errorMessage = "") : base(isSuccess, errorMessage)
        {
            Value = value;
        }
    }
}
