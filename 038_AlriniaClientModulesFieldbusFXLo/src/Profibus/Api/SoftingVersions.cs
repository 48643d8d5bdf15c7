using System;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    public class SoftingVersions
    {
        #region Properties

            public string PapiVersion { get; private set; }
            public string FirmwareVersion { get; private set; }
            public UInt32 SerialDeviceNumber { get; private set; }

            public bool IsValid { get; private set; }

            public Status Status { get; private set; }

        #endregion Properties

        #region Constructor/Destructor
            internal SoftingVersions()
            {
                Refresh();
            }
        #endregion Constructor/Destructor

        #region Public Methods

            public bool Refresh()
            {
                // Erstmal davon ausgehen, dass es schiefgehen wird.
                IsValid = false;
                PapiVersion = string.Empty;
                FirmwareVersion = string.Empty;

                // Die Seriennummer ist leider überlebenswichtig, wenn mehrere
                // Boards an einem Steller laufen.
                Status getSerialDeviceNumberStatus;
                UInt32 snr;
                getSerialDeviceNumberStatus = (Status)ProfibusApi.ProfiGetSerialDeviceNumber(out snr);
                SerialDeviceNumber = snr;

                String papiVersion,
                    firmwareVersion;
                Status =  (Status)ProfibusApi.ProfiGetVersions(out papiVersion, out firmwareVersion);
                if (Status == 0)
                {
                    Status = getSerialDeviceNumberStatus;
                }

                // Wenigstens das mit den eigentlichen Versionen klapt jetzt hoffentlich.
                PapiVersion = papiVersion;
                FirmwareVersion = firmwareVersion;

                // Ergebnis als invalide markieren, wenn das Zurückholen der Versionsinformationen
                // schief gegangen ist. Andere Services müssen das prüfen.
                IsValid = Status == Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Status.Ok;

                return IsValid;
            }
        #endregion Public Methods
    }
}
