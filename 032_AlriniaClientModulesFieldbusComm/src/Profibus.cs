/*
 * Wraps the Profibus driver as a fieldbus. Init probes the driver for its version strings and sets
 * default settings. UpdateAdaptersDerived then reports one adapter only when that probe succeeded,
 * so a missing driver yields an empty adapter list.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus
{
    public class Profibus : FieldbusBase
    {
        public Profibus()
        {
        }

        protected override void Init()
        {
            string strPapi, strFirmware;
            // A return code of zero from the version query counts as a working driver; any other
            // value marks it invalid.
            IsDriverValid = ProfibusApi.ProfiGetVersions(out strPapi, out strFirmware) == 0;
            DriverInfo =
                IsDriverValid ? $"papi version = {strPapi}, firmware version = {strFirmware}" : "No Profibus Driver";
            Settings = new ProfibusSettings();
            Settings.ResponseTimeout.Value = 500;
        }

        protected override List<AdapterBase> UpdateAdaptersDerived()
        {
            List<AdapterBase> adapters = new List<AdapterBase>();
            if (IsDriverValid)
            {
                // The serial device number is used only to label the adapter description.
                ProfibusApi.ProfiGetSerialDeviceNumber(out uint sdn);
                adapters.Add(new ProfibusAdapter(this)
                    {Name = "Profibusadapter 1", Description = string.Format("Softing Adapter: SDN = {0}", sdn)});
            }

            return adapters;
        }


        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
