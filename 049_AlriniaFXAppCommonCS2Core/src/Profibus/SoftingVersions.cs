/*
 * Queries the serial device number and the API and firmware versions through ProfibusApi at
 * construction and on each Refresh. It combines both call results into one Status and sets IsValid
 * only when that status is Ok.
 */
using System;
using Alrinia.FX.App.Common.CS2.Core.Profibus;

using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class SoftingVersions
    {
        public string PapiVersion { get; private set; }

        public string FirmwareVersion { get; private set; }

        public UInt32 SerialDeviceNumber { get; private set; }

        public Boolean IsValid { get; private set; }

        public Status Status { get; private set; }


        internal SoftingVersions()
        {
            this.Refresh();
        }

        public Boolean Refresh()
        {
            this.IsValid = false;
            this.PapiVersion = string.Empty;
            this.FirmwareVersion = string.Empty;

            Status status;
            status = (Status)ProfibusApi.ProfiGetSerialDeviceNumber(out uint serialDeviceNumber);
            this.SerialDeviceNumber = serialDeviceNumber;
            this.Status = (Status)ProfibusApi.ProfiGetVersions(out string papiVersion, out string firmwareVersion);
            // A failing version call keeps its own status, and only when it is Ok does the serial
            // number call's status become the result, so IsValid needs both calls to map to
            // Status.Ok.
            if (this.Status == Status.Ok)
                this.Status = status;
            this.PapiVersion = papiVersion;
            this.FirmwareVersion = firmwareVersion;
            this.IsValid = this.Status == Status.Ok;

            return this.IsValid;
        }
    }
}
