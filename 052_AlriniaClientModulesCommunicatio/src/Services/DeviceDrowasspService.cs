using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services
{
    /// <summary>
    /// Gives the built-in device passwords of the Alrinia and service user levels (V1: short
    /// passwords of older devices, V2: long passwords). The passwords are secrets of the device
    /// maker that no file of this source holds; this build has none, so each call refuses, as a
    /// refused login would, and no access level is opened without the real password.
    /// </summary>
    public class DeviceDrowasspService
    {
        public string AlriniaV1() => Refuse(nameof(AlriniaV1));

        public string AlriniaV2() => Refuse(nameof(AlriniaV2));

        public string SrvV1() => Refuse(nameof(SrvV1));

        public string SrvV2() => Refuse(nameof(SrvV2));

        private static string Refuse(string name)
        {
            throw new NotSupportedException($"The device password '{name}' is not available in this build.");
        }
    }
}
