/*
 * Extends IIoInterface with serial line settings for baud rate, parity and stop bits, each wrapped
 * in a Setting.
 */
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.IO.Ports;
using Alrinia.Common.Service.Renlanix.Setting;

namespace Alrinia.FX.App.Common.CS2.Core
{
    public interface IComInterface : IIoInterface
    {
        Setting<int> SettingBaudrate { get; set; }

        Setting<Parity> SettingParity { get; set; }

        Setting<StopBits> SettingStopBits { get; set; }

    }

}
